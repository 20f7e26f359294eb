/*
 * A single check on an object of the given type, which reports a ConstraintResult.
 */
using System;

using PririRa.Analysis.Structures;

namespace PririRa.Analysis.Structures
{
  public interface IConstraint <ConstraintType>
  {
    Boolean Validate(ConstraintType obj, out ConstraintResult result);
  }
}
