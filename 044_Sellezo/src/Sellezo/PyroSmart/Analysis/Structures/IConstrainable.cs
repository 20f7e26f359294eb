/*
 * Lets an object check itself against constraints, and one overload also hands back a
 * ConstraintError.
 */
namespace Sellezo.PyroSmart.Analysis.Structures
{
	public interface IConstrainable<ConstraintType>
	{
		bool Validate(out ConstraintError error, params ConstraintType[] constraints);
		bool Validate(params ConstraintType[] constraints);
	}
}
