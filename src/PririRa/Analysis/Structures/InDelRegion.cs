/*
 * Region type that adds nothing to VariableSumRegion but its own cloning, so a copy keeps the
 * InDelRegion type.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

using PririRa.GlobalResources.Analysis;
using PririRa.Utils;

namespace PririRa.Analysis.Structures {
    [Serializable]
    public class InDelRegion : VariableSumRegion {
        public InDelRegion(Sequence sequenceToAnalyze, string dispensationOrder) 
            : base(sequenceToAnalyze, dispensationOrder) {            
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a new region from the same sequence and dispensation order, then lets the base
        /// copy the remaining state into it.
        /// </summary>
        public override object Clone() {
            InDelRegion clone = new InDelRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(clone);
            return clone;
        }

        #endregion
    }
}
