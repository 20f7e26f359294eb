/*
 * Returns a minimum scroll height for an entry form based on the assay type and the polymorphism
 * count. Each of three assay types has a base height, and two of them add a fixed step for each
 * polymorphism above a threshold. Any other type returns 0.
 */
namespace Sellezo.PyroSmart.Gui.Utils
{
    using Sellezo.PyroSmart.Utils;

    public class EntryFormSize
    {
        /// <summary>
        /// Extra height added per polymorphism beyond the base count. It is public and static, so
        /// changing it affects every later call.
        /// </summary>
        public static int PolyHight = 40;
        
        public static int GetMinScrollSize(int polymorphism, AssayType type)
        {
            int currentHight = 0;
            switch (type)
            {
                case AssayType.DNAQ:
                    {
                        currentHight = 800;
                        // For example, DNAQ with 9 polymorphisms gives 800 + 40 * (9 - 6) = 920,
                        // and with 6 or fewer it stays at 800.
                        if (polymorphism > 6)
                        {
                            currentHight += (EntryFormSize.PolyHight * (polymorphism - 6));
                        }
                    }
                    break;
                case AssayType.SnP:
                    {
                        currentHight = 940;
                        // SnP allows 8 polymorphisms before growing, so 10 polymorphisms gives 940
                        // + 40 * 2 = 1020.
                        if (polymorphism > 8)
                        {
                            currentHight += (EntryFormSize.PolyHight * (polymorphism - 8));
                        }
                    }
                    break;

                case AssayType.RealTimePCR:
                    {
                        // RealTimePCR ignores the polymorphism count.
                        currentHight = 750;
                    }
                    break;
            }
            return currentHight;
        }


    }
}
