/*
 * A single constraint checks an object and reports a pass or fail plus a ConstraintResult.
 */
namespace Sellezo.PyroSmart.Analysis.Structures
{
	public interface IConstraint<ConstraintType>
	{
		bool Validate(ConstraintType obj, out ConstraintResult result);
	}
}
