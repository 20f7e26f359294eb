/*
 * Checks a theoretical histogram region by region, collecting warning texts and also switching off
 * analysis of polymorphisms in flagged regions, so validating changes the histogram it is given.
 * Out-of-phase regions holding more than one polymorphism lose all of them, undefined regions keep
 * only their in-dels, and incomplete regions that are not in-phase lose all of them. Each distinct
 * warning text is kept once, while each flagged out-of-phase or undefined region adds its own
 * area. Validate returns false with a ConstraintError when any text was collected, otherwise true
 * with a null result.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Text;
    using Sellezo.PyroSmart.Analysis.Structures;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties;

    /// <summary>
    /// Holds constraints on th theoretical histogramToValidate objects.
    ///  - Out of phase regions should only hold one Polymorphism.
    ///  - A In phase region can never be incomplete.
    /// </summary>
    [Serializable]
    public class AQTheoreticalHistogramConstraint :
        IConstraint<TheoreticalHistogram>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AQTheoreticalHistogramConstraint"/> class.
        /// </summary>
        public AQTheoreticalHistogramConstraint()
        {
        }

        /// <summary>
        /// Validates the specified TheoretigalHistogram.
        /// </summary>
        /// <param name="theoreticalHistogram">The theoretical histogramToValidate.</param>
        /// <param name="result">The result.</param>
        /// <returns>
        /// if theoretical histogramToValidate adhear to the constraint
        /// otherwise .
        /// </returns>
        public bool Validate( TheoreticalHistogram theoreticalHistogram, out ConstraintResult result )
        {
            List<SequenceArea> constraintErrorAreas =
                new List<SequenceArea>();

            StringCollection constraintErrors = new StringCollection();
            
            // One region can meet two checks, so an out-of-phase or undefined region that is also
            // incomplete contributes two different warning texts.
            foreach( SequenceRegion region in theoreticalHistogram.Regions )
            {
                if( region is OutOfPhaseRegion )
                {
                    int polyCount = 0;

                    foreach( SubSequence subSeq in region.Sequence.SubSequences )
                    {
                        if( subSeq is Polymorphism )
                        {
                            polyCount++;
                        }
                    }

                    // A region with exactly one polymorphism passes; with two, polyCount is 2 and
                    // both lose analysis while the region's area is recorded.
                    if( polyCount > 1 )
                    {
                        DisableAllPolymorphismsInRegion( region );
                        string text = AQWarningMessages.NotSupportedToManyPolys;
                        // The Contains check keeps one copy of each warning kind, so ten failing
                        // regions still yield a single line of this text.
                        if (!constraintErrors.Contains(text))
                        {
                            constraintErrors.Add(text);
                        }

                        constraintErrorAreas.Add( new SequenceArea( region.GetStartPosition(), region.Length ) );
                    }
                }
                else if( region is UnDefinedRegion )
                {
                    // as in-dels are allowed no other polymorphisms are.
                    DisableAllPolymorphismsButInDelsInRegion( region );

                    string text = AQWarningMessages.NotInPhaseAtEndfPhaseConstraintError;
                    if (!constraintErrors.Contains(text))
                    {
                        constraintErrors.Add(text);
                    }

                    constraintErrorAreas.Add( new SequenceArea( region.GetStartPosition(), region.Length ) );
                }
                // An incomplete in-phase region only adds its text: no area is recorded and its
                // polymorphisms stay enabled, unlike the other incomplete regions.
                if( !region.IsComplete )
                {
                    string text;
                    if( region is InPhaseRegion )
                    {
                        text = AQWarningMessages.LackOfTerminalInfoConstraintError;
                    }
                    else
                    {
                        text = AQWarningMessages.LackOfTerminalInfoInVarPosConstraintError;
                        DisableAllPolymorphismsInRegion( region );
                    }
                    if( !constraintErrors.Contains( text ) )
                    {
                        constraintErrors.Add( text );
                    }
                }
            }

            // Any collected text makes validation fail, even when no area was recorded, so the
            // error's area list can be empty.
            if( constraintErrors.Count > 0 )
            {
                StringBuilder errorText = new StringBuilder();
                // Texts are joined with Environment.NewLine between them and none at the end; two
                // texts A and B give A, newline, B.
                errorText.Append( constraintErrors[ 0 ] );
                for( int i = 1; i < constraintErrors.Count; i++ )
                {
                    errorText.Append( Environment.NewLine + constraintErrors[ i ] );
                }

                result = new ConstraintError( errorText.ToString(), constraintErrorAreas );
                return false;
            }
            else
            {
                result = null;
                return true;
            }
        }

        /// <summary>
        /// Disables all polymorphisms in region.
        /// </summary>
        /// <param name="seqReg">The sequqence region.</param>
        private static void DisableAllPolymorphismsInRegion( SequenceRegion seqReg )
        {
            foreach( SubSequence subSeq in seqReg.Sequence.SubSequences )
            {
                Polymorphism poly = subSeq as Polymorphism;
                if ( poly != null )
                {
                    // The flag is only ever cleared here, so validating again never re-enables a
                    // polymorphism disabled by an earlier call.
                    poly.Analyze = false;
                }
            }
        }

        /// <summary>
        /// Disable all polymorphisms but in dels in region.
        /// </summary>
        /// <param name="seqReg">The sequence region.</param>
        private static void DisableAllPolymorphismsButInDelsInRegion( SequenceRegion seqReg )
        {
            foreach( SubSequence subSeq in seqReg.Sequence.SubSequences )
            {
                Polymorphism poly = subSeq as Polymorphism;
                // In-dels are skipped rather than enabled, so an in-del already disabled elsewhere
                // stays disabled.
                if ( poly != null && !( poly is InDel ) )
                {
                    poly.Analyze = false;
                }
            }
        }
    }
}
