/*
 * Computes the minimum scroll height, in pixels, for a sample entry form from the form's full type
 * name and a polymorphism count. It starts from a 530 base height and adjusts it per form type,
 * adding a fixed height for each entry beyond a threshold.
 */
using System;

namespace PririRa.Gui.Utils
{
    /// <summary>
    /// Definition von Konstanten für die Form zur Eingabe von Proben
    /// </summary>
    public class EntryFormSize
    {
        public static int PolyHight = 40;
        public static int MethPolyHight = 42;
        public static int MaxNumber = 11;

        /// <summary>
        /// Example: DataEntryForm with 14 gives 530 + 40 * 3 = 650; AQEntryForm with 17 gives 660 +
        /// 42 * 2 = 744. An unrecognised type throws ArgumentException.
        /// </summary>
        public static int GetMinScrollSize(int polymorphism, string type)
        {
            int height = 530;       //default value for 'Grunddaten'

            switch (type)
            {
                case "PririRa.LogicJob.EntryForms.DataEntryForm":
                    if (polymorphism > MaxNumber)
                        height = height + PolyHight * (polymorphism - MaxNumber);
                    break;
                case "PririRa.LogicJob.EntryForms.AQEntryForm":
                    height += 130;
                    if (polymorphism > MaxNumber + 4)
                        height = height + MethPolyHight * (polymorphism - (MaxNumber + 4));
                    break;
                case "PririRa.LogicJob.EntryForms.CpGEntryForm":
                    // CpGEntryForm always yields 430, whatever the polymorphism count.
                    height = height - (100);
                    break;
                case "PririRa.LogicJob.EntryForms.SQEntryForm":
                    if (polymorphism > MaxNumber)
                        height = height + PolyHight * (polymorphism - MaxNumber);
                    break;
                default:
                    throw new ArgumentException("Form not implemented!", "type");
            }
            return height;
        }
    }
}
