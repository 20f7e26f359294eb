/*
 * Lets an object check itself against any number of constraints, with an overload that also
 * reports a ConstraintError.
 */
using System;

namespace PririRa.Analysis.Structures
{
  public interface IConstrainable <ConstraintType>
  {
    Boolean Validate(out ConstraintError error, params ConstraintType[] constraints);
    Boolean Validate(params ConstraintType[] constraints);
  }
}
