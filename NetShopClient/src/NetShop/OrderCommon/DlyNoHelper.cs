/*
 * Steps waybill numbers forward or backward and recomputes their trailing check digit for three
 * numbering schemes. EMS numbers keep two leading characters, an eight-digit serial at positions
 * 2–9, a check digit at position 10 from CalcEMSLastNum, and any trailing characters. EMSAdd,
 * EMSNext and EMSPrev rebuild that shape, and IsEMSNo reuses the same check. SF and ZJS numbers
 * move one step at a time through paired next/prev helpers whose rules mirror each other, so a
 * step forward then back returns the starting number.
 */
using System;
using System.Collections;

namespace NetShop.OrderCommon
{
    /// <summary>
    ///  编号辅助处理类。目前用于EMS编号生成，顺丰编号生成等操作。
    /// </summary>
    class DlyNoHelper
    {

        /// <summary>
        /// 计算EMS单最后一位的准确数值
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        static string CalcEMSLastNum(string no)
        {
            // Convert.ToInt32 on a char yields its character code, so each digit counts as 48 plus
            // its value. The weights 8,6,4,2,3,5,9,7 sum to 44, and 48×44 = 2112 = 11×192, so the
            // offset vanishes in total % 11 and the result equals weighting the digit values. Only
            // positions 2–9 are read, so position 10 and later may hold anything.
            int total = Convert.ToInt32(no[2]) * 8;

            total += (Convert.ToInt32(no[3]) * 6);

            total += (Convert.ToInt32(no[4]) * 4);

            total += (Convert.ToInt32(no[5]) * 2);

            total += Convert.ToInt32(no[6]) * 3;

            total += Convert.ToInt32(no[7]) * 5;

            total += Convert.ToInt32(no[8]) * 9;

            total += Convert.ToInt32(no[9]) * 7;

            // Example: serial 12345678 weighs to 8+12+12+8+15+30+63+56 = 204; 204 % 11 = 6 and 11
            // − 6 = 5, so the check digit is "5".
            total = 11 - (total % 11);

            // A remainder of 1 gives 10 and a remainder of 0 gives 11, neither a single digit, so
            // they map to 0 and 5.
            switch (total)
            {
                case 10: total = 0; break;
                case 11: total = 5; break;
            }

            return total.ToString();
        }

        #region  EMS运单号生成相关函数
        /// <summary>
        /// 根据生成的EMS单号增加一个编码
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public static string EMSAdd(string no, int step)
        {
            if (step == 0)
            {
                return no;
            }
            else
            {
                // The serial is read from positions 2–9; no needs at least 11 characters or
                // Substring throws.
                int NewNoInt = int.Parse(no.Substring(2, 8)) + step;

                // A result outside 0–99999999 returns an empty string rather than wrapping, so
                // callers must check for it.
                if (NewNoInt < 0 || NewNoInt > 99999999)
                {
                    return "";
                }
                else
                {
                    string NewSubStr = TextHelper.MakeFixNumberString(NewNoInt, 8);
                    // Only positions 2–9 of this string feed the check digit, so the old check
                    // digit it still carries does not matter.
                    string NotMaxLastStr = no.Substring(0, 2) + NewSubStr + no.Substring(10);

                    // Position 10 gets the new check digit and characters from 11 on are kept.
                    return no.Substring(0, 2) + NewSubStr + CalcEMSLastNum(NotMaxLastStr) + no.Substring(11);
                }
            }
        }
        /// <summary>
        /// 取得下一个单号
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public static string EMSNext(string no)
        {
            int Num = int.Parse(no.Substring(2, 8));
            // At 99999999 the serial stays put, so the same number comes back with its check digit
            // recomputed.
            if (Num < 99999999) Num += 1;
            string NewIntStr = TextHelper.MakeFixNumberString(Num, 8);
            string NotMaxLastStr = no.Substring(0, 2) + NewIntStr + no.Substring(10);

            return no.Substring(0, 2) + NewIntStr + CalcEMSLastNum(NotMaxLastStr) + no.Substring(11);
        }
        /// <summary>
        /// 取得上一个单号
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public static string EMSPrev(string no)
        {
            int Num = int.Parse(no.Substring(2, 8));
            // At 0 the serial stays put, so the same number comes back with its check digit
            // recomputed.
            if (Num > 0) Num -= 1;
            string NewIntStr = TextHelper.MakeFixNumberString(Num, 8);
            string NotMaxLastStr = no.Substring(0, 2) + NewIntStr + no.Substring(10);

            return no.Substring(0, 2) + NewIntStr + CalcEMSLastNum(NotMaxLastStr) + no.Substring(11);
        }
        #endregion

        #region 顺丰关于物流单的相关计算

        /// <summary>
        /// 获取顺丰最终的号码
        /// </summary>
        /// <param name="no"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public static string GetSFWorkNo(string no, long step)
        {
            if (step == 0)
            {
                return no;
            }
            if (step > 0)
            {
                // Each entry is derived from the one before it, so al[step] is the number reached
                // after step moves.
                ArrayList al = new ArrayList();
                al.Add(no);
                for (int i = 0; i < step; i++)
                {
                    al.Add(GetSFWorkNoNext(al[i].ToString().Trim()));
                }
                return al[(int)step].ToString();
            }
            else
            {
                ArrayList al = new ArrayList();
                al.Add(no);
                // A negative step walks backward the same number of times.
                step = Math.Abs(step);
                for (int i = 0; i < step; i++)
                {
                    al.Add(GetPrievWorkNoPrev(al[i].ToString().Trim()));
                }
                return al[(int)step].ToString();
            }
        }

        private static string GetPrievWorkNoPrev(string no)
        {
            string str = string.Empty;
            if (string.IsNullOrEmpty(no))
            {
                return str;
            }
            if (!TextHelper.IsNumber(no))
            {
                return no;
            }
            string tempStr = "";
            // The first 11 digits form the body and drop by one, padded back to 11. The twelfth
            // character is the old check digit, and n5 derives the new one from it, the new body's
            // last two digits and its hundreds digit.
            string newstrRight = (Convert.ToUInt64(no.Substring(0, 11)) - 1).ToString().PadLeft(11, '0');

            // Example: 123456789015 gives body 12345678900; its last two digits 00 fall to n5's
            // default, so check 5 becomes 6 and the result is 123456789006.
            return tempStr + newstrRight + n5(newstrRight.Substring(newstrRight.Length - 2), no.Substring(11, 1), newstrRight.Substring(newstrRight.Length - 3, 1));
        }

        /// <summary>
        /// 获取计算业务码的顺丰物流单
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        private static string GetSFWorkNoNext(string no)
        {
            if (string.IsNullOrEmpty(no))
            {
                return string.Empty;
            }
            if (!TextHelper.IsNumber(no))
            {
                return no;
            }
            // All values come from the old number: newstrleft is everything but the check digit,
            // n4 the body's last digit, n3 its last two digits, n5 its hundreds digit, n6 the
            // check digit.
            long newstrleft = Convert.ToInt64(no.Substring(0, no.Length - 1));
            int n4 = Convert.ToInt32(no.Substring(no.Length - 2, 1));
            int n3 = Convert.ToInt32(no.Substring(no.Length - 3, 2));
            int n5 = Convert.ToInt32(no.Substring(no.Length - 4, 1));
            int n6 = Convert.ToInt32(no.Substring(no.Length - 1, 1));
            // By default the check digit drops by one mod 10, undoing n5's default rise; a body
            // ending in 9 drops by 4 instead.
            int newstrRight = (n6 - 1) < 0 ? 9 : (n6 - 1);
            if (n4 == 9)
            {
                newstrRight = (n6 - 4) < 0 ? n6 + 10 - 4 : (n6 - 4);
            }

            // These cases override the rule above and mirror n5's 39, 69 and 99 cases. Example:
            // 123456789006 has a body ending 00 and check 6, giving 12345678901 plus 5, the start
            // of the earlier example.
            switch (n3)
            {
                case 39:
                case 69:
                    newstrRight = (n6 - 5) < 0 ? n6 + 10 - 5 : (n6 - 5);
                    break;
                case 99:
                    int v9 = 7;
                    if (n5 % 2 == 1)
                    {
                        v9 = 8;
                    }
                    newstrRight = (n6 - v9) < 0 ? n6 + 10 - v9 : (n6 - v9);
                    break;
            }

            // The body rises by one and is padded back to 11 digits before the new check digit is
            // appended.
            return (newstrleft + 1).ToString().Trim().PadLeft(11, '0') + newstrRight;
        }


        /// <summary>
        /// 检测是否是EMS物流单号
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public static bool IsEMSNo(string no)
        {
            try
            {
                // Any exception, including one from a null no, is caught below and reported as
                // false.
                if (no.Length != 13) return false;
                char LastChar = no[10];
                return (CalcEMSLastNum(no) == LastChar.ToString());
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// 业务码计算
        /// </summary>
        /// <param name="n3">11位物流单号的最后2位对应的数</param>
        /// <param name="n6">物流单号最后1位</param>
        /// <param name="n4">10位物流单号的最后1位对应的数</param>
        /// <returns></returns>
        private static string n5(string n3, string n6, string n4)
        {
            int newint3 = Convert.ToInt32(n3);
            int newint4 = Convert.ToInt32(n4);
            int newint6 = Convert.ToInt32(n6);
            int newsum = 0;
            // Cases 9, 19, 29, 49, 59, 79 and 89 add 4, 39 and 69 add 5, 99 adds 7 or 8, and all
            // others add 1, each mod 10.
            switch (newint3)
            {
                case 9:
                case 19:
                case 29:
                case 49:
                    newsum = (newint6 + 4) % 10;
                    break;
                case 39:
                case 69:
                    newsum = (newint6 + 5) % 10;
                    break;
                case 59:
                case 79:
                case 89:
                    newsum = (newint6 + 4) % 10;
                    break;
                case 99:
                    int v5 = 7;
                    // An odd hundreds digit raises the added amount from 7 to 8, matching the 99
                    // case in GetSFWorkNoNext.
                    if (newint4 % 2 == 1)
                    {
                        v5 = 8;
                    }
                    newsum = (newint6 + v5) % 10;
                    break;
                default:
                    newsum = newint6 == 9 ? 0 : newint6 + 1;
                    break;
            }

            return newsum.ToString();
        }

        #endregion

        #region 中集勇物流单计算

        /// <summary>
        /// 获取移动步数后的中集勇物流单
        /// </summary>
        /// <param name="no"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public static string ZJSAdd(string no, long step)
        {
            if (string.IsNullOrEmpty(no))
            {
                return string.Empty;
            }
            if (step == 0L)
            {
                return no;
            }
            // Each move starts from the previous result; an empty result from a failed step stops
            // the walk and is returned as is.
            string Newhipo = no;
            if (step > 0L)
            {
                for (int i = 0; i < step; i++)
                {
                    if (string.IsNullOrEmpty(Newhipo))
                    {
                        return Newhipo;
                    }
                    Newhipo = ZJSNext(Newhipo);
                }
                return Newhipo;
            }
            // For a negative step, i counts down to step, so ZJSPrev runs |step| times.
            for (int i = 0; i > step; i--)
            {
                if (string.IsNullOrEmpty(Newhipo))
                {
                    return Newhipo;
                }
                Newhipo = ZJSPrev(Newhipo);
            }

            return Newhipo;
        }

        /// <summary>
        /// 获取后面的一个物流单（按照规则计算）
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public static string ZJSNext(string no)
        {
            if (string.IsNullOrEmpty(no))
            {
                return string.Empty;
            }
            try
            {
                // The body rises by one while the last digit cycles 0→1→…→6→0, with 7, 8 and 9
                // becoming 1, 2 and 3. Example: 1234563 becomes 123457 and 4, giving 1234574.
                long v = long.Parse(no.Substring(0, no.Length - 1)) + 1;
                int r = int.Parse(no.Substring(no.Length - 1));
                if (r >= 6)
                {
                    r -= 6;
                }
                else
                {
                    r += 1;
                }

                // Width no.Length − 1 keeps the body as wide as it was.
                return TextHelper.MakeFixNumberString(v, no.Length - 1) + r;
            }
            catch
            {
                // A non-numeric or unparsable number yields an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取前面的一个物流单（按照规则计算）
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public static string ZJSPrev(string no)
        {
            if (string.IsNullOrEmpty(no))
            {
                return string.Empty;
            }
            try
            {
                // Subtracting 11 from the whole number lowers the body and the last digit by one
                // each, undoing ZJSNext. A last digit of 0 came from 6, so subtracting 4 turns
                // ...70 into ...66. Example: 1234574 − 11 = 1234563.
                long v = long.Parse(no);
                if (v % 10 == 0)
                {
                    v -= 4;
                }
                else
                {
                    v -= 11;
                }
                // Width no.Length keeps the result as wide as the input.
                return TextHelper.MakeFixNumberString(v, no.Length);
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
