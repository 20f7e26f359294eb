/*
 * Abstract base for analysis results, holding an optional overall quality and the name and version
 * of the producing method. GetOverallWarnings reports nothing until SetOverallQuality has been
 * given a non-null quality.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Steps;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.DataTransferObject;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    public abstract class BaseAnalysisMethodResult

    {
        protected AnalysisQuality m_overallQuality;
        private Version analysisMethodVersion;
        private string analysisMethodName;

        public BaseAnalysisMethodResult()
        {
        }

        public void SetOverallQuality(AnalysisQuality quality)
        {
            m_overallQuality = quality;
        }

        public List<Warning> GetOverallWarnings()
        {
            // Without an overall quality, a new empty list is returned on each call. Once a
            // quality is set, the quality's own Warnings list is returned, so additions to it
            // change that quality.
            if (m_overallQuality != null)
            {
                return m_overallQuality.Warnings;
            }
            else
            {
                return new List<Warning>();
            }
        }

        public Version AnalysisMethodVersion
        {
            get { return analysisMethodVersion; }
            set { analysisMethodVersion = value; }
        }

        public string AnalysisMethodName
        {
            get { return analysisMethodName; }
            set { analysisMethodName = value; }
        }
    }
}
