/*
 * Each method here turns one catalogue attribute string into the matching member of an enum in the
 * Request namespace, for the consumer-electronics product data. All of them work the same way: a
 * string switch picks the member whose label equals the input, and anything unmatched falls
 * through to one fixed fallback member. Callers therefore get a value back for any input and
 * cannot tell an unrecognised string from a genuine match on that fallback. Most converters
 * compare the input exactly as given; the length, memory-size and frequency converters upper-case
 * it first. The methods hold no state and share none, so they can be called in any order.
 */
using System;

namespace NetShop.Amazon.Biz
{
    public partial class CETrans : BaseTrans
    {
        #region 转换器

        /// <summary>
        /// Maps a pixel unit string by exact, case-sensitive comparison; only the two lower-case
        /// spellings "megapixels" and "pixels" are recognised as keys.
        /// </summary>
        private Request.PixelUnitOfMeasure GetPixelUnitOfMeasure(string values)
        {
            switch (values)
            {
                case "megapixels":
                    return Request.PixelUnitOfMeasure.MP;
                case "pixels":
                    return Request.PixelUnitOfMeasure.pixels;
            }
            // Every other input, including null, "MP" or "Pixels", ends here and yields MP. So
            // "Megapixels" still happens to give MP, but "Pixels" with a capital letter becomes MP
            // rather than pixels.
            return Request.PixelUnitOfMeasure.MP;
        }

        /// <summary>
        /// Energy unit strings are matched exactly as spelled, with "BTU" in capitals and the other
        /// three in lower case, so the caller's casing decides whether a unit is recognised.
        /// </summary>
        private Request.EnergyUnitOfMeasure GetEnergyUnitOfMeasure(string values)
        {
            switch (values)
            {
                case "BTU":
                    return Request.EnergyUnitOfMeasure.BTU;
                case "joules":
                    return Request.EnergyUnitOfMeasure.joules;
                case "kilojoules":
                    return Request.EnergyUnitOfMeasure.kilojoules;
                case "watts":
                    return Request.EnergyUnitOfMeasure.watts;
            }
            // Unmatched input such as "btu" or "Watts" returns joules. A null string matches none
            // of the constant labels in a C# string switch, so it also arrives here instead of
            // throwing.
            return Request.EnergyUnitOfMeasure.joules;
        }

        /// <summary>
        /// Accepts only the three lower-case region keys with their underscore; "Region A" or "A"
        /// is not recognised.
        /// </summary>
        private Request.BluRayRegionType GetBluRayRegionType(string values)
        {
            switch (values)
            {
                case "region_a":
                    return Request.BluRayRegionType.region_a;
                case "region_b":
                    return Request.BluRayRegionType.region_b;
                case "region_c":
                    return Request.BluRayRegionType.region_c;
            }
            // The fallback is the same member as the first case, so unknown input cannot be told
            // apart from a real "region_a".
            return Request.BluRayRegionType.region_a;
        }

        /// <summary>
        /// Matches 3D technology keys exactly, including the underscore in "auto_stereoscopic"; a
        /// hyphenated or capitalised spelling is not recognised.
        /// </summary>
        private Request.ThreeDTechnologyValues GetThreeDTechnologyValues(string values)
        {
            switch (values)
            {
                case "active":
                    return Request.ThreeDTechnologyValues.active;
                case "anaglyphic":
                    return Request.ThreeDTechnologyValues.anaglyphic;
                case "auto_stereoscopic":
                    return Request.ThreeDTechnologyValues.auto_stereoscopic;
                case "passive":
                    return Request.ThreeDTechnologyValues.passive;
            }
            // Unrecognised input yields active, the same member that "active" maps to.
            return Request.ThreeDTechnologyValues.active;
        }

        /// <summary>
        /// Recognises three water-resistance keys by exact comparison.
        /// </summary>
        private Request.WaterResistantType GetWaterResistantType(string values)
        { 
            switch (values)
            {
                case "not_water_resistant":
                    return Request.WaterResistantType.not_water_resistant;
                case "water_resistant":
                    return Request.WaterResistantType.water_resistant;
                case "waterproof":
                    return Request.WaterResistantType.waterproof;
            }
            // Anything unmatched, for example "Waterproof" with a capital W, is reported as
            // not_water_resistant, the weakest of the three levels.
            return Request.WaterResistantType.not_water_resistant;
        }

        /// <summary>
        /// Weight unit labels are upper-case only and the input is not normalised here, unlike the
        /// length, memory and frequency converters below.
        /// </summary>
        private Request.WeightUnitOfMeasure GetWeightUnitOfMeasure(string values)
        {
            switch (values)
            {
                case "GR":
                    return Request.WeightUnitOfMeasure.GR;
                case "KG":
                    return Request.WeightUnitOfMeasure.KG;
                case "LB":
                    return Request.WeightUnitOfMeasure.LB;
                case "MG":
                    return Request.WeightUnitOfMeasure.MG;
                case "OZ":
                    return Request.WeightUnitOfMeasure.OZ;
            }
            // Because matching is case-sensitive, "lb" misses the "LB" label and returns KG; "kg",
            // an empty string and null all return KG too.
            return Request.WeightUnitOfMeasure.KG;
        }

        /// <summary>
        /// Maps plug-type keys of the form type_&lt;letter&gt;_&lt;pin count&gt;pin_&lt;region&gt;
        /// by exact comparison; every key must match in full, so "type_g" alone is not recognised.
        /// </summary>
        private Request.PowerPlugType GetPowerPlugType(string values)
        { 
            switch (values)
            {
                case "type_a_2pin_jp":
                    return Request.PowerPlugType.type_a_2pin_jp;
                case "type_a_2pin_na":
                    return Request.PowerPlugType.type_a_2pin_na;
                case "type_b_3pin_jp":
                    return Request.PowerPlugType.type_b_3pin_jp;
                case "type_b_3pin_na":
                    return Request.PowerPlugType.type_b_3pin_na;
                case "type_c_2pin_eu":
                    return Request.PowerPlugType.type_c_2pin_eu;
                case "type_d_3pin_in":
                    return Request.PowerPlugType.type_d_3pin_in;
                case "type_e_2pin_fr":
                    return Request.PowerPlugType.type_e_2pin_fr;
                case "type_ef_2pin_eu":
                    return Request.PowerPlugType.type_ef_2pin_eu;
                case "type_f_2pin_de":
                    return Request.PowerPlugType.type_f_2pin_de;
                case "type_g_3pin_uk":
                    return Request.PowerPlugType.type_g_3pin_uk;
                case "type_h_3pin_il":
                    return Request.PowerPlugType.type_h_3pin_il;
                case "type_i_3pin_au":
                    return Request.PowerPlugType.type_i_3pin_au;
                case "type_j_3pin_ch":
                    return Request.PowerPlugType.type_j_3pin_ch;
                case "type_k_3pin_dk":
                    return Request.PowerPlugType.type_k_3pin_dk;
                case "type_l_3pin_it":
                    return Request.PowerPlugType.type_l_3pin_it;
                case "type_m_3pin_za":
                    return Request.PowerPlugType.type_m_3pin_za;
                case "type_n_3pin_br":
                    return Request.PowerPlugType.type_n_3pin_br;
            }
            // Unmatched input returns type_a_2pin_jp, which is also the member of the first case,
            // so a misspelt plug key reads the same as a genuine one.
            return Request.PowerPlugType.type_a_2pin_jp;
        }

        /// <summary>
        /// Variation themes are single tokens; combined themes must be given as the exact joined
        /// forms "SizeColor" or "SizeScent".
        /// </summary>
        private Request.ConsumerElectronicsVariationDataVariationTheme GetConsumerElectronicsVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color":
                    return Request.ConsumerElectronicsVariationDataVariationTheme.Color;
                case "Scent":
                    return Request.ConsumerElectronicsVariationDataVariationTheme.Scent;
                case "Size":
                    return Request.ConsumerElectronicsVariationDataVariationTheme.Size;
                case "SizeColor":
                    return Request.ConsumerElectronicsVariationDataVariationTheme.SizeColor;
                case "SizeScent":
                    return Request.ConsumerElectronicsVariationDataVariationTheme.SizeScent;
            }
            // Other orderings or separators, such as "ColorSize" or "Size-Color", fall back to
            // Color.
            return Request.ConsumerElectronicsVariationDataVariationTheme.Color;
        }

        /// <summary>
        /// The key is the ratio text written as width:1 with two decimals. A C# identifier cannot
        /// start with a digit or contain '.' or ':', so each enum member carries an Item prefix and
        /// drops the punctuation, e.g. "1.78:1" becomes Item1781.
        /// </summary>
        private Request.AspectRatio GetAspectRatio(string values)
        {
            switch (values)
            {
                case "1.33:1":
                    return Request.AspectRatio.Item1331;
                case "1.66:1":
                    return Request.AspectRatio.Item1661;
                case "1.78:1":
                    return Request.AspectRatio.Item1781;
            }
            // The fallback is Item1661, the middle case rather than the first, so "1.85:1", "16:9"
            // or "1.33" without the ":1" suffix all come back as 1.66:1.
            return Request.AspectRatio.Item1661;
        }

        /// <summary>
        /// Comparison is case-insensitive because the input is upper-cased before the switch.
        /// ToUpper is called on the argument itself, so a null value throws a
        /// NullReferenceException here rather than reaching the fallback as it would in the
        /// exact-match converters.
        /// </summary>
        private Request.LengthUnitOfMeasure GetLengthUnitOfMeasure(string values)
        {
            // ToUpper follows the current culture's casing rules, and every label below is written
            // in upper case so that it matches the upper-cased input; for example "cm" becomes
            // "CM" and maps to CM.
            switch (values.ToUpper())
            {
                case "CM":
                    return Request.LengthUnitOfMeasure.CM;
                case "FT":
                    return Request.LengthUnitOfMeasure.FT;
                case "IN":
                    return Request.LengthUnitOfMeasure.IN;
                case "M":
                    return Request.LengthUnitOfMeasure.M;
                case "MM":
                    return Request.LengthUnitOfMeasure.MM;
            }
            // Unit names written out in words miss every label; "Inches" becomes "INCHES" and
            // returns M, while "in" becomes "IN" and returns IN.
            return Request.LengthUnitOfMeasure.M;
        }

        /// <summary>
        /// Matches memory size units after upper-casing. Both the B-suffixed and the O-suffixed
        /// spellings have their own members, and no unit conversion happens here.
        /// </summary>
        private Request.MemorySizeUnitOfMeasure GetMemorySizeUnitOfMeasure(string values)
        {
            switch (values.ToUpper())
            {
                // The enum member is lower-case bytes, but the label must be the upper-cased
                // "BYTES" because the input is upper-cased first; "bytes" and "Bytes" both reach
                // this case.
                case "BYTES":
                    return Request.MemorySizeUnitOfMeasure.bytes;
                case "GB":
                    return Request.MemorySizeUnitOfMeasure.GB;
                // The O-suffixed keys map to their own members and not to the B-suffixed ones;
                // "go" becomes "GO" and returns GO, not GB.
                case "GO":
                    return Request.MemorySizeUnitOfMeasure.GO;
                case "KB":
                    return Request.MemorySizeUnitOfMeasure.KB;
                case "KO":
                    return Request.MemorySizeUnitOfMeasure.KO;
                case "MB":
                    return Request.MemorySizeUnitOfMeasure.MB;
                case "MO":
                    return Request.MemorySizeUnitOfMeasure.MO;
                case "TB":
                    return Request.MemorySizeUnitOfMeasure.TB;
                case "TO":
                    return Request.MemorySizeUnitOfMeasure.TO;
            }
            // Unrecognised units such as "gib" or "kilobytes" return bytes. Null throws in the
            // ToUpper call above before this line is reached.
            return Request.MemorySizeUnitOfMeasure.bytes;
        }

        /// <summary>
        /// Frequency units are upper-cased before matching, so the labels are written fully in
        /// capitals even though the enum members use mixed case; "ghz" becomes "GHZ" and maps to
        /// GHz.
        /// </summary>
        private Request.FrequencyUnitOfMeasure GetFrequencyUnitOfMeasure(string values)
        {
            switch (values.ToUpper())
            {
                case "GHZ":
                    return Request.FrequencyUnitOfMeasure.GHz;
                case "HZ":
                    return Request.FrequencyUnitOfMeasure.Hz;
                case "KHZ":
                    return Request.FrequencyUnitOfMeasure.KHz;
                case "MHZ":
                    return Request.FrequencyUnitOfMeasure.MHz;
            }
            // Anything unmatched, such as "gigahertz", returns Hz, the smallest unit, so the
            // numeric value that goes with it keeps its number but loses its scale.
            return Request.FrequencyUnitOfMeasure.Hz;
        }

        /// <summary>
        /// Processor keys are matched exactly, and the labels mix capitalisation: "athlon_64" and
        /// "Athlon_64_2650" are different keys, and "Athlon_64" with a capital A matches neither of
        /// them. Spellings such as "mobile_athon_64" and the trailing digits in "pentium_41" and
        /// "..._plus1" must be sent exactly as written below.
        /// </summary>
        private Request.ProcessorTypeValues GetProcessorTypeValues(string values)
        {
            // A C# string switch matches by value, so the order of the case labels has no effect
            // on the result; a new key can be added anywhere in the list.
            switch (values)
            {
                case "arm710":
                    return Request.ProcessorTypeValues.arm710;
                case "arm710t":
                    return Request.ProcessorTypeValues.arm710t;
                case "athlon":
                    return Request.ProcessorTypeValues.athlon;
                case "Athlon_2650e":
                    return Request.ProcessorTypeValues.Athlon_2650e;
                case "Athlon_2850e":
                    return Request.ProcessorTypeValues.Athlon_2850e;
                case "athlon_64":
                    return Request.ProcessorTypeValues.athlon_64;
                case "Athlon_64_2650":
                    return Request.ProcessorTypeValues.Athlon_64_2650;
                case "Athlon_64_3500":
                    return Request.ProcessorTypeValues.Athlon_64_3500;
                case "Athlon_64_4200_plus":
                    return Request.ProcessorTypeValues.Athlon_64_4200_plus;
                case "Athlon_64_4800_plus":
                    return Request.ProcessorTypeValues.Athlon_64_4800_plus;
                case "athlon_64_fx":
                    return Request.ProcessorTypeValues.athlon_64_fx;
                case "Athlon_64_Single_Core_TF_20":
                    return Request.ProcessorTypeValues.Athlon_64_Single_Core_TF_20;
                case "Athlon_64_TF_36":
                    return Request.ProcessorTypeValues.Athlon_64_TF_36;
                case "athlon_64_x2":
                    return Request.ProcessorTypeValues.athlon_64_x2;
                case "Athlon_64_X2_3600_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_3600_plus;
                case "Athlon_64_X2_4000_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_4000_plus;
                case "Athlon_64_X2_4200_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_4200_plus;
                case "Athlon_64_X2_4450B":
                    return Request.ProcessorTypeValues.Athlon_64_X2_4450B;
                case "Athlon_64_X2_4800":
                    return Request.ProcessorTypeValues.Athlon_64_X2_4800;
                case "Athlon_64_X2_5000_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_5000_plus;
                case "Athlon_64_X2_5050":
                    return Request.ProcessorTypeValues.Athlon_64_X2_5050;
                case "Athlon_64_X2_5200_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_5200_plus;
                case "Athlon_64_X2_5400_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_5400_plus;
                case "Athlon_64_X2_5600_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_5600_plus;
                case "Athlon_64_X2_6000_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_6000_plus;
                case "Athlon_64_X2_6400_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_6400_plus;
                case "Athlon_64_X2_Dual_Core_3800_plus":
                    return Request.ProcessorTypeValues.Athlon_64_X2_Dual_Core_3800_plus;
                case "Athlon_64_X2_Dual_Core_3800_plus1":
                    return Request.ProcessorTypeValues.Athlon_64_X2_Dual_Core_3800_plus1;
                case "Athlon_64_X2_Dual_Core_3800_plus2":
                    return Request.ProcessorTypeValues.Athlon_64_X2_Dual_Core_3800_plus2;
                case "Athlon_Dual_Core_QL62A":
                    return Request.ProcessorTypeValues.Athlon_Dual_Core_QL62A;
                case "intel_atom_230":
                    return Request.ProcessorTypeValues.intel_atom_230;
                case "intel_core_duo":
                    return Request.ProcessorTypeValues.intel_core_duo;
                case "intel_core_solo":
                    return Request.ProcessorTypeValues.intel_core_solo;
                case "Intel_Mobile_CPU":
                    return Request.ProcessorTypeValues.Intel_Mobile_CPU;
                case "intel_pentium_4_ht":
                    return Request.ProcessorTypeValues.intel_pentium_4_ht;
                case "intel_strongarm":
                    return Request.ProcessorTypeValues.intel_strongarm;
                case "intel_xeon":
                    return Request.ProcessorTypeValues.intel_xeon;
                case "intel_xeon_mp":
                    return Request.ProcessorTypeValues.intel_xeon_mp;
                case "intel_xscale_pxa250":
                    return Request.ProcessorTypeValues.intel_xscale_pxa250;
                case "intel_xscale_pxa255":
                    return Request.ProcessorTypeValues.intel_xscale_pxa255;
                case "intel_xscale_pxa263":
                    return Request.ProcessorTypeValues.intel_xscale_pxa263;
                case "itanium":
                    return Request.ProcessorTypeValues.itanium;
                case "mc68sz328":
                    return Request.ProcessorTypeValues.mc68sz328;
                case "mobile_athlon_4":
                    return Request.ProcessorTypeValues.mobile_athlon_4;
                case "mobile_athlon_xp_m":
                    return Request.ProcessorTypeValues.mobile_athlon_xp_m;
                case "mobile_athon_64":
                    return Request.ProcessorTypeValues.mobile_athon_64;
                case "mobile_duron":
                    return Request.ProcessorTypeValues.mobile_duron;
                case "mobile_pentium_4_ht":
                    return Request.ProcessorTypeValues.mobile_pentium_4_ht;
                case "mobile_sempron":
                    return Request.ProcessorTypeValues.mobile_sempron;
                case "motorola_dragonball":
                    return Request.ProcessorTypeValues.motorola_dragonball;
                case "nec_mips":
                    return Request.ProcessorTypeValues.nec_mips;
                case "opteron":
                    return Request.ProcessorTypeValues.opteron;
                case "pentium_4":
                    return Request.ProcessorTypeValues.pentium_4;
                case "pentium_41":
                    return Request.ProcessorTypeValues.pentium_41;
                case "Pentium_D_925":
                    return Request.ProcessorTypeValues.Pentium_D_925;
                case "pentium_dual_core":
                    return Request.ProcessorTypeValues.pentium_dual_core;
                case "pentium_m":
                    return Request.ProcessorTypeValues.pentium_m;
                case "r3900":
                    return Request.ProcessorTypeValues.r3900;
                case "r3912":
                    return Request.ProcessorTypeValues.r3912;
                case "s3c2410":
                    return Request.ProcessorTypeValues.s3c2410;
                case "s3c2440":
                    return Request.ProcessorTypeValues.s3c2440;
                case "sa_1100":
                    return Request.ProcessorTypeValues.sa_1100;
                case "sa_1110":
                    return Request.ProcessorTypeValues.sa_1110;
                case "sempron":
                    return Request.ProcessorTypeValues.sempron;
                case "sh7709a":
                    return Request.ProcessorTypeValues.sh7709a;
                case "sis550":
                    return Request.ProcessorTypeValues.sis550;
                case "texas_instruments_omap1510":
                    return Request.ProcessorTypeValues.texas_instruments_omap1510;
                case "turion_64":
                    return Request.ProcessorTypeValues.turion_64;
                case "tx3922":
                    return Request.ProcessorTypeValues.tx3922;
                case "via_cyrix_c3":
                    return Request.ProcessorTypeValues.via_cyrix_c3;
                case "vr4111":
                    return Request.ProcessorTypeValues.vr4111;
                case "vr4121":
                    return Request.ProcessorTypeValues.vr4121;
                case "vr4122":
                    return Request.ProcessorTypeValues.vr4122;
                case "vr4131":
                    return Request.ProcessorTypeValues.vr4131;
            }
            // Unmatched input returns arm710, which is also the first case's member, so an unknown
            // processor string looks the same as a real "arm710".
            return Request.ProcessorTypeValues.arm710;
        }

        /// <summary>
        /// Matches hard drive interface keys exactly, including the number suffixes such as
        /// "ata100" and "serial_ata150"; "SATA" or "serial-ata" is not recognised.
        /// </summary>
        private Request.HardDriveInterfaceTypeValues GetHardDriveInterfaceTypeValues(string values)
        {
            switch (values)
            {
                case "ata100":
                    return Request.HardDriveInterfaceTypeValues.ata100;
                case "ata133":
                    return Request.HardDriveInterfaceTypeValues.ata133;
                case "eide":
                    return Request.HardDriveInterfaceTypeValues.eide;
                case "fast_wide_scsi":
                    return Request.HardDriveInterfaceTypeValues.fast_wide_scsi;
                case "fata":
                    return Request.HardDriveInterfaceTypeValues.fata;
                case "fc_al":
                    return Request.HardDriveInterfaceTypeValues.fc_al;
                case "fc_al_2":
                    return Request.HardDriveInterfaceTypeValues.fc_al_2;
                case "fibre_channel":
                    return Request.HardDriveInterfaceTypeValues.fibre_channel;
                case "firewire":
                    return Request.HardDriveInterfaceTypeValues.firewire;
                case "ide":
                    return Request.HardDriveInterfaceTypeValues.ide;
                case "iscsi":
                    return Request.HardDriveInterfaceTypeValues.iscsi;
                case "pc_card":
                    return Request.HardDriveInterfaceTypeValues.pc_card;
                case "raid":
                    return Request.HardDriveInterfaceTypeValues.raid;
                case "scsi":
                    return Request.HardDriveInterfaceTypeValues.scsi;
                case "serial_ata":
                    return Request.HardDriveInterfaceTypeValues.serial_ata;
                case "serial_ata150":
                    return Request.HardDriveInterfaceTypeValues.serial_ata150;
                case "serial_scsi":
                    return Request.HardDriveInterfaceTypeValues.serial_scsi;
                case "ultra_160_scsi":
                    return Request.HardDriveInterfaceTypeValues.ultra_160_scsi;
                case "ultra_320_scsi":
                    return Request.HardDriveInterfaceTypeValues.ultra_320_scsi;
                case "ultra_scsi":
                    return Request.HardDriveInterfaceTypeValues.ultra_scsi;
                case "ultra_wide_scsi":
                    return Request.HardDriveInterfaceTypeValues.ultra_wide_scsi;
                case "ultra2_scsi":
                    return Request.HardDriveInterfaceTypeValues.ultra2_scsi;
                case "ultra3_scsi":
                    return Request.HardDriveInterfaceTypeValues.ultra3_scsi;
                case "ultra2_wide_scsi":
                    return Request.HardDriveInterfaceTypeValues.ultra2_wide_scsi;
            }
            // The fallback eio is not the result of any case label above, so it is returned only
            // for unrecognised input (for example "sata", "Serial_ATA" or null), and only through
            // this line.
            return Request.HardDriveInterfaceTypeValues.eio;
        }

        /// <summary>
        /// Matches graphics memory type keys exactly. Module speeds are separate keys, so "pc_4200"
        /// and "pc2_4200" map to different members.
        /// </summary>
        private Request.GraphicsRAMTypeValues GetGraphicsRAMTypeValues(string values)
        {
            switch (values)
            {
                // The key starts with a digit, which a C# identifier cannot do, so the member
                // carries an Item prefix; the input string is still the plain "72_pin_edo_simm".
                case "72_pin_edo_simm":
                    return Request.GraphicsRAMTypeValues.Item72_pin_edo_simm;
                case "ddr2_sdram":
                    return Request.GraphicsRAMTypeValues.ddr2_sdram;
                case "ddr_dram":
                    return Request.GraphicsRAMTypeValues.ddr_dram;
                case "ddr_sdram":
                    return Request.GraphicsRAMTypeValues.ddr_sdram;
                case "dimm":
                    return Request.GraphicsRAMTypeValues.dimm;
                case "dram":
                    return Request.GraphicsRAMTypeValues.dram;
                case "edo_dram":
                    return Request.GraphicsRAMTypeValues.edo_dram;
                case "eeprom":
                    return Request.GraphicsRAMTypeValues.eeprom;
                case "eprom":
                    return Request.GraphicsRAMTypeValues.eprom;
                case "fpm_dram":
                    return Request.GraphicsRAMTypeValues.fpm_dram;
                case "l2_cache":
                    return Request.GraphicsRAMTypeValues.l2_cache;
                case "micro_dimm":
                    return Request.GraphicsRAMTypeValues.micro_dimm;
                case "pc_1066":
                    return Request.GraphicsRAMTypeValues.pc_1066;
                case "pc_1600":
                    return Request.GraphicsRAMTypeValues.pc_1600;
                case "pc_2100_ddr":
                    return Request.GraphicsRAMTypeValues.pc_2100_ddr;
                case "pc_2700_ddr":
                    return Request.GraphicsRAMTypeValues.pc_2700_ddr;
                case "pc_3200_ddr":
                    return Request.GraphicsRAMTypeValues.pc_3200_ddr;
                case "pc_3500_ddr":
                    return Request.GraphicsRAMTypeValues.pc_3500_ddr;
                case "pc_4000_ddr":
                    return Request.GraphicsRAMTypeValues.pc_4000_ddr;
                case "pc_100_sdram":
                    return Request.GraphicsRAMTypeValues.pc_100_sdram;
                case "pc_133_sdram":
                    return Request.GraphicsRAMTypeValues.pc_133_sdram;
                case "pc_3000":
                    return Request.GraphicsRAMTypeValues.pc_3000;
                case "pc_3700":
                    return Request.GraphicsRAMTypeValues.pc_3700;
                case "pc_4200":
                    return Request.GraphicsRAMTypeValues.pc_4200;
                case "pc_4300":
                    return Request.GraphicsRAMTypeValues.pc_4300;
                case "pc_4400":
                    return Request.GraphicsRAMTypeValues.pc_4400;
                case "pc_66_sdram":
                    return Request.GraphicsRAMTypeValues.pc_66_sdram;
                case "pc_800":
                    return Request.GraphicsRAMTypeValues.pc_800;
                case "pc2_4200":
                    return Request.GraphicsRAMTypeValues.pc2_4200;
                case "pc2_4300":
                    return Request.GraphicsRAMTypeValues.pc2_4300;
                case "pc2_5300":
                    return Request.GraphicsRAMTypeValues.pc2_5300;
                case "pc2_5400":
                    return Request.GraphicsRAMTypeValues.pc2_5400;
                case "pc2_6000":
                    return Request.GraphicsRAMTypeValues.pc2_6000;
                case "rdram":
                    return Request.GraphicsRAMTypeValues.rdram;
                case "rimm":
                    return Request.GraphicsRAMTypeValues.rimm;
                case "rambus":
                    return Request.GraphicsRAMTypeValues.rambus;
                case "sdram":
                    return Request.GraphicsRAMTypeValues.sdram;
                case "sgram":
                    return Request.GraphicsRAMTypeValues.sgram;
                case "simm":
                    return Request.GraphicsRAMTypeValues.simm;
                case "sipp":
                    return Request.GraphicsRAMTypeValues.sipp;
                case "sodimm":
                    return Request.GraphicsRAMTypeValues.sodimm;
                case "sorimm":
                    return Request.GraphicsRAMTypeValues.sorimm;
                case "sram":
                    return Request.GraphicsRAMTypeValues.sram;
                case "vram":
                    return Request.GraphicsRAMTypeValues.vram;
                case "wram":
                    return Request.GraphicsRAMTypeValues.wram;
            }
            // Unrecognised input returns the same member as the first case, so an unknown RAM type
            // and a real "72_pin_edo_simm" produce the same value.
            return Request.GraphicsRAMTypeValues.Item72_pin_edo_simm;
        }

        /// <summary>
        /// Matches battery cell chemistry keys exactly, and most of them are lower case with
        /// underscores.
        /// </summary>
        private Request.BatteryCellTypeValues GetBatteryCellTypeValues(string values)
        {
            switch (values)
            {
                case "alkaline":
                    return Request.BatteryCellTypeValues.alkaline;
                case "aluminum_oxygen":
                    return Request.BatteryCellTypeValues.aluminum_oxygen;
                case "lead_acid":
                    return Request.BatteryCellTypeValues.lead_acid;
                case "lead_calcium":
                    return Request.BatteryCellTypeValues.lead_calcium;
                case "lithium":
                    return Request.BatteryCellTypeValues.lithium;
                case "lithium_ion":
                    return Request.BatteryCellTypeValues.lithium_ion;
                case "lithium_manganese_dioxide":
                    return Request.BatteryCellTypeValues.lithium_manganese_dioxide;
                case "lithium_metal":
                    return Request.BatteryCellTypeValues.lithium_metal;
                case "lithium_polymer":
                    return Request.BatteryCellTypeValues.lithium_polymer;
                case "manganese":
                    return Request.BatteryCellTypeValues.manganese;
                // The two nickel chemistries use mixed case ("NiCAD", "NiMh"), so "nicad", "NiCd"
                // or "NIMH" miss these labels and fall through to the fallback.
                case "NiCAD":
                    return Request.BatteryCellTypeValues.NiCAD;
                case "NiMh":
                    return Request.BatteryCellTypeValues.NiMh;
                case "polymer":
                    return Request.BatteryCellTypeValues.polymer;
                case "silver_oxide":
                    return Request.BatteryCellTypeValues.silver_oxide;
                case "zinc":
                    return Request.BatteryCellTypeValues.zinc;
            }
            // The fallback is alkaline, which is also the first case, so any unknown or mis-cased
            // chemistry string is reported as alkaline.
            return Request.BatteryCellTypeValues.alkaline;
        }
        #endregion
    }
}
