/*
 * Orders SequenceArea values by Start alone, so two areas with the same Start compare as equal
 * whatever their length.
 */
using System.Collections.Generic;

namespace PririRa.Analysis.Structures
{
    public class SequenceAreaComparer : IComparer<SequenceArea>  {
    
       public int Compare(SequenceArea a1, SequenceArea a2)  {
           
          if(a1.Start > a2.Start)   
             return 1;
          if(a1.Start < a2.Start)
             return -1;
          else
             return 0;
       }
    }
}
