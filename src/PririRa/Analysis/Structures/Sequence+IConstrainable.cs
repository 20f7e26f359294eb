/*
 * Checks a sequence against any number of constraints and merges the failures into one
 * ConstraintError. The out overload gathers the areas of every failing constraint, sorts them, and
 * joins the distinct messages in first-seen order with newlines. The plain overload calls it and
 * discards the error.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;

#endregion

namespace PririRa.Analysis.Structures
{
	public partial class Sequence
	{
		#region IConstrainable<IConstraint<Sequence>> Members

		/// <summary>
		/// Validates the specified constraints.
		/// </summary>
		/// <param name="error">The combined constraint error, or null if all constraints are met.</param>
		/// <param name="constraints">The constraints.</param>
		/// <returns></returns>
		public bool Validate(out ConstraintError error, params IConstraint<Sequence>[] constraints)
		{
			List<SequenceArea> errorSequenceAreas = new List<SequenceArea>();
			StringCollection errorMessages = new StringCollection();

			foreach (IConstraint<Sequence> constraint in constraints)
			{
				ConstraintResult cr;

				if (!constraint.Validate(this, out cr))
				{
					errorSequenceAreas.AddRange(cr.Areas);
					// Duplicate areas are all kept, but a repeated message is added once, so two
					// failures both reporting message M give a single line M.
					if (!errorMessages.Contains(cr.ErrorMessage))
						errorMessages.Add(cr.ErrorMessage);
				}
			}

			errorSequenceAreas.Sort(new SequenceAreaComparer());

			// Success depends on the message count, not the areas list; with no constraints, or
			// all passing, error is null and the result is true.
			if (errorMessages.Count > 0)
			{
				StringBuilder errorMessage = new StringBuilder();

				errorMessage.Append(errorMessages[0]);
				for (int i = 1; i < errorMessages.Count; i++)
					errorMessage.Append(System.Environment.NewLine + errorMessages[i]);

				error = new ConstraintError(errorMessage.ToString(), errorSequenceAreas);

				return false;
			}


			error = null;
			return true;
		}

		/// <summary>
		/// Validates the specified constraints.
		/// </summary>
		/// <param name="constraints">The constraints.</param>
		/// <returns></returns>
		public bool Validate(params IConstraint<Sequence>[] constraints)
		{
			ConstraintError dummyError;

			return Validate(out dummyError, constraints);
		}

		#endregion
	}
}
