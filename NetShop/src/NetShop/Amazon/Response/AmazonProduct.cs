/*
 * Turns a tab-delimited product report stream into product objects. GetProductList wraps the
 * stream in a reader and hands it to SerializeStream, which reads the first row as headers and
 * yields one header-to-value dictionary per record. GetProduct then maps known header names onto
 * the properties. Text columns that are absent become empty strings, while numeric and date
 * columns stay null when absent or unparsable, so callers can tell "missing" from zero.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NetShop.Amazon.Response
{
    public class AmazonProduct 
	{
		public string Name{get;set;}
		public string SortName{get;set;}
		public string Description{get;set;}
		public string No{get;set;}
		public string SKU{get;set;}
		public decimal? Price{get;set;}
		public int? Amount{get;set;}
		public DateTime? CreateDate{get;set;}
		public string PictureURL{get;set;}
		public int? CodeType{get;set;}
		public string Notes{get;set;}
		public int? Status{get;set;}
		public string Code{get;set;}
		public string Action{get;set;}
		public string Fulfillment{get;set;}


        /// <summary>
        /// Private, so products are only built here; Name and Description start empty rather than
        /// null.
        /// </summary>
        private AmazonProduct()
        {
            this.Name = string.Empty;
            this.Description = string.Empty;
        }

        internal static List<AmazonProduct> GetProductList(Stream productStream)
        {
            List<AmazonProduct> productList = new List<AmazonProduct>();
            // This instance exists only to reach the instance method SerializeStream; it never
            // enters the returned list.
            AmazonProduct product = new AmazonProduct();
            AmazonProduct rowProduct = null;
            StreamReader streamReader = new StreamReader(productStream);
            List<Dictionary<string, string>> tmmsProductDictionary = product.SerializeStream(streamReader, '\t');
            if (tmmsProductDictionary != null)
            {
                foreach (Dictionary<string, string> dictProductProperty in tmmsProductDictionary)
                {
                    rowProduct = GetProduct(dictProductProperty);

                    if (rowProduct != null)
                    {
                        productList.Add(rowProduct);
                    }
                }
            }
            return productList;
        }

        /// <summary>
        /// Returns null only for a null dictionary; any other row yields a product, even one with
        /// no known columns.
        /// </summary>
        private static AmazonProduct GetProduct(Dictionary<string, string> dictProductProperty)
        {
            if (dictProductProperty == null)
                return null;
            AmazonProduct TmmsProduct = new AmazonProduct();
            if (dictProductProperty.ContainsKey("商品名称"))
            {
                string name = dictProductProperty["商品名称"];
                string sortName = string.Empty;
                if (!string.IsNullOrEmpty(name))
                {
                    // Uses the last '[' and last ']'. For "Shirt [Red]", firstIndex is 6 and
                    // lastIndex is 10, so SortName becomes "Red" and Name becomes "Shirt " with
                    // its trailing space kept.
                    int firstIndex = name.LastIndexOf('[');
                    int lastIndex = name.LastIndexOf(']');
                    // A gap of 2 or less, as in "[A]", gives no SortName, yet the bracket pair is
                    // still removed below.
                    if ((lastIndex - firstIndex) > 2)
                    {
                        sortName = name.Substring(firstIndex + 1, lastIndex - firstIndex - 1);
                    }
                    // Removal needs both brackets present and in order; otherwise Name is kept as
                    // read.
                    if (firstIndex >= 0 && lastIndex > 0 && firstIndex < lastIndex)
                    {
                        name=name.Remove(firstIndex, lastIndex - firstIndex + 1);
                    }
                }
                TmmsProduct.Name = name;
                TmmsProduct.SortName = sortName;

            }
            TmmsProduct.Description = dictProductProperty.ContainsKey("商品描述") ? dictProductProperty["商品描述"] : string.Empty;

            TmmsProduct.No = dictProductProperty.ContainsKey("商品编号") ? dictProductProperty["商品编号"] : string.Empty;

            TmmsProduct.SKU = dictProductProperty.ContainsKey("卖家SKU") ? dictProductProperty["卖家SKU"] : string.Empty;

            decimal decTemp;
            // TryParse uses the current culture, so the decimal separator in the report must match
            // it or Price stays null.
            if (dictProductProperty.ContainsKey("商品价格") && decimal.TryParse(dictProductProperty["商品价格"], out decTemp))
            {
                TmmsProduct.Price = decTemp;
            }
            int intTemp;
            if (dictProductProperty.ContainsKey("数量") && int.TryParse(dictProductProperty["数量"], out intTemp))
            {
                TmmsProduct.Amount = intTemp;
            }
            DateTime dateTimeTemp;
            if (dictProductProperty.ContainsKey("创建日期") && DateTime.TryParse(dictProductProperty["创建日期"], out dateTimeTemp))
            {
                TmmsProduct.CreateDate = dateTimeTemp;
            }

            TmmsProduct.PictureURL = dictProductProperty.ContainsKey("图片URL") ? dictProductProperty["图片URL"] : string.Empty;
            int intTemp1;
            if (dictProductProperty.ContainsKey("商品编码类型") && int.TryParse(dictProductProperty["商品编码类型"], out intTemp1))
            {
                TmmsProduct.CodeType = intTemp1;
            }

            TmmsProduct.Notes = dictProductProperty.ContainsKey("商品备注") ? dictProductProperty["商品备注"] : string.Empty;

            int intTemp2;
            if (dictProductProperty.ContainsKey("商品状况") && int.TryParse(dictProductProperty["商品状况"], out intTemp2))
            {
                TmmsProduct.Status = intTemp2;
            }
            TmmsProduct.Code = dictProductProperty.ContainsKey("商品编码") ? dictProductProperty["商品编码"] : string.Empty;
            TmmsProduct.Action = dictProductProperty.ContainsKey("添加-删除") ? dictProductProperty["添加-删除"] : string.Empty;
            TmmsProduct.Fulfillment = dictProductProperty.ContainsKey("配送渠道") ? dictProductProperty["配送渠道"] : string.Empty;
           
            return TmmsProduct;
        }

        private List<Dictionary<string, string>> SerializeStream(StreamReader streamReader, char delimiter)
        {
            List<Dictionary<string, string>> tmmsProductDictionary = new List<Dictionary<string, string>>();
            // The true argument makes the reader take the first row as field headers.
            using (NetShop.Common.CsvReader reader = new NetShop.Common.CsvReader(streamReader, true, delimiter))
            {
                // Short rows get empty strings for their missing trailing fields instead of
                // failing the read.
                reader.MissingFieldAction = NetShop.Common.MissingFieldAction.ReplaceByEmpty;

                int fieldCount = reader.FieldCount;
               
                // Get field headers
                string[] headers = reader.GetFieldHeaders();

                while (reader.ReadNextRecord())
                {
                    Dictionary<string, string> dictProductProperty = new Dictionary<string, string>();
                    try
                    {
                        // If two headers share a name, the later column's value overwrites the
                        // earlier one in the dictionary.
                        for (int i = 0; i < headers.Length; i++)
                        {
                            dictProductProperty[headers[i]] = reader[i];
                        }
                    }
                    catch (Exception)
                    {
                        // Any error reading a record's fields drops that whole record and moves on
                        // to the next.
                        continue;
                    }
                    tmmsProductDictionary.Add(dictProductProperty);
                }
            }
            return tmmsProductDictionary;
        }
    }
}
