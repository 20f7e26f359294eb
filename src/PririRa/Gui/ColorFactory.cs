/*
 * Hands out display colours per key and assay type, so each key keeps one colour across calls.
 * GetColor gives each new key the next index from a counter kept separately for CpG, AQ and SQA,
 * and remembers it in that type's dictionary. MorphColor turns an index into a shade of one of the
 * type's base colours, sized by the plate's well count from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PririRa.Utils;

namespace PririRa.Gui {
    internal class ColorFactory {
        /// <summary>
        /// Key-to-index maps, one per assay type, so a key seen again gets the same index, and thus
        /// the same colour, as on its first call.
        /// </summary>
        private Dictionary<string, int> CpG_entry_list = new Dictionary<string, int>();
        private Dictionary<string, int> AQ_entry_list = new Dictionary<string, int>();
        private Dictionary<string, int> SQA_entry_list = new Dictionary<string, int>();

        /// <summary>
        /// Next index to hand to an unseen key of each type.
        /// </summary>
        private int cpg_current_index = 0;
        private int aq_current_index = 0;
        private int sqa_current_index = 0;

        private int NrOfWells;

        /// <summary>
        /// The well count is rows times columns and sets how many indices fit before colours
        /// repeat.
        /// </summary>
        public ColorFactory(PlateFormats plateformat){
            NrOfWells = PlateFormat.NrColumns(plateformat) * PlateFormat.NrRows(plateformat);
        }

        public Color GetColor(string key, AssayType type) {
            switch (type) {
                case AssayType.CpG:
                    if (CpG_entry_list.ContainsKey(key)) {
                        int CpG_color_index;
                        CpG_entry_list.TryGetValue(key, out CpG_color_index);
                        return MorphColor(AnalysisSetupInfo.CpGRunSetupColorArray, CpG_color_index, 0.24, 0.7);
                    }
                    else {
                        // A new key takes the counter's value before it moves on. The counter
                        // wraps modulo NrOfWells, so once that many keys are stored, later keys
                        // reuse earlier indices and colours.
                        CpG_entry_list.Add(key, cpg_current_index);
                        Color result = MorphColor(AnalysisSetupInfo.CpGRunSetupColorArray, cpg_current_index, 0.24, 0.7);
                        // Increment the current index
                        cpg_current_index = (cpg_current_index + 1) % NrOfWells;
                        return result;
                    }
                case AssayType.AQ:
                    if (AQ_entry_list.ContainsKey(key)) {
                        int AQ_color_index;
                        AQ_entry_list.TryGetValue(key, out AQ_color_index);
                        return MorphColor(AnalysisSetupInfo.AQRunSetupColorArray, AQ_color_index, 0.28, 0.7);
                    }
                    else {
                        AQ_entry_list.Add(key, aq_current_index);
                        Color result = MorphColor(AnalysisSetupInfo.AQRunSetupColorArray, aq_current_index, 0.28, 0.7);
                        // Increment the current index
                        aq_current_index = (aq_current_index + 1) % NrOfWells;
                        return result;                        
                    }
                case AssayType.SQA:
                    if (SQA_entry_list.ContainsKey(key)) {
                        int SQA_color_index;
                        SQA_entry_list.TryGetValue(key, out SQA_color_index);
                        return MorphColor(AnalysisSetupInfo.SQARunSetupColorArray, SQA_color_index, 0.28, 0.7);
                    }
                    else {
                        SQA_entry_list.Add(key, sqa_current_index);
                        Color result = MorphColor(AnalysisSetupInfo.SQARunSetupColorArray, sqa_current_index, 0.28, 0.7);
                        // Increment the current index
                        sqa_current_index = (sqa_current_index + 1) % NrOfWells;
                        return result;                        
                    }
                // Other assay types get a fixed grey and are not recorded.
                default:
                    return System.Drawing.Color.FromArgb(200, 200, 200);
            }
        }

        /// <summary>
        /// The wells are split evenly among the base colours. An index picks its base colour by
        /// integer division and its shade by remainder.
        /// </summary>
        private Color MorphColor(Color[] baseColors, int index, double darkPercent, double brightPercent) {
            int ColorsToFillPerColor = NrOfWells / baseColors.Length;
            int BaseColorIndex = Convert.ToInt32(Math.Floor(index * 1.0 / ColorsToFillPerColor));
            
            int WellIndex = index % ColorsToFillPerColor;
            double PercentPos = (WellIndex * 1.0) / (ColorsToFillPerColor * 1.0);

            // The first half of a colour's share is brightened, from brightPercent down towards
            // zero. The second half is darkened, from zero up to darkPercent.
            if (PercentPos >= .5) {
                // With 96 wells and 8 base colours, each colour gets 12 shades. Index 21 gives
                // base 1 and shade 9, so the darkening is 0.24 × (9 % 6) / 5 = 0.144.
                double PercentPos2 = darkPercent * ((WellIndex % (ColorsToFillPerColor / 2) * 1.0) / ((ColorsToFillPerColor * 1.0 / 2.0) - 1.0));
                return Colors.GetDarkColor(baseColors[BaseColorIndex], PercentPos2);
            } else {
                // With the same figures, index 15 gives shade 3, so the brightening is 0.7 − 0.7 ×
                // 3 / 6 = 0.35.
                double PercentPos2 = brightPercent - (brightPercent * ((WellIndex % (ColorsToFillPerColor / 2) * 1.0) / (ColorsToFillPerColor * 1.0 / 2.0)));
                return Colors.GetBrightColor(baseColors[BaseColorIndex], PercentPos2);
            }
        }
    }
}
