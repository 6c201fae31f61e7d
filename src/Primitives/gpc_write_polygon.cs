using System;
using System.Text;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;

namespace GPCWrapper.Primitives
{
	/// <summary>
	/// SMath plugin primitive that saves a polygon built from a vertex matrix to a file; the result
	/// value itself carries no data.
	/// </summary>
	static internal class gpc_write_polygon
	{
		
		#region Convention of SMath primitive functions

		/// <summary>
		/// The name of SMath primitive function.
		/// </summary>
		public static string SMathPrimitiveName = "gpc_write_polygon";

		/// <summary>
		/// Gets a description of the function.
		/// </summary>
		/// <returns>A structure containing a description of the function.</returns>
		public static TermInfo GetTermInfo()
		{
			// Argument order here must match the order NumericEvaluation reads args: matrix, file
			// name string, integer flag.
			return new TermInfo(
				SMathPrimitiveName,										// primitive name
				TermType.Procedure,										// type of the function
				Translator.GetString( SMathPrimitiveName ),				// description of the function
				FunctionSections.Unknown,								// function area
				true,													// whether to allow parenthesized syntax for function expression
				new ArgumentInfo( ArgumentSections.Matrix ),			// description the primary argument
				new ArgumentInfo( ArgumentSections.StringLiteral ),			// other arguments
				new ArgumentInfo( ArgumentSections.Integer )
			);
		}

		/// <summary>
		/// Gets a value indicating whether the primitive can process a given term.
		/// </summary>
		/// <param name="root">Root note of the processed expression.</param>
		/// <returns>true if the primitive supports this expression or Math command; otherwise, false.</returns>
		public static bool IsSupport( Term root )
		{
			// Only the three-argument form is claimed, so args[0..2] can be indexed without a
			// length check.
			if ( root.Text == SMathPrimitiveName &&
				root.ChildCount == 3 )
				return true;

			return false;
		}

		/// <summary>
		/// Initiates the process of expression analysis.
		/// </summary>
		/// <param name="root">Root note of the processed expression.</param>
		/// <param name="args">Array of arguments of the expression.</param>
		/// <param name="context">The storage global variables.</param>
		/// <param name="result">Result of the analysis</param>
		/// <returns>true - convert to numeric mode is not required; otherwise false.</returns>
		public static bool ExpressionEvaluation( Term root, Term[][] args, ref Store context, ref Term[] result )
		{
			// Returning true leaves all work to NumericEvaluation.
			return true;
		}

		/// <summary>
		/// It is called if the engine mathematical expression of the discretion of its value in numerical mode.
		/// </summary>
		/// <param name="root">Root note of the processed expression.</param>
		/// <param name="args">Array of arguments of the expression.</param>
		/// <param name="result">result of the expression</param>
		/// <returns>true if the expression has been successfully processed; otherwise, false.</returns>
		public static bool NumericEvaluation( Term root, TNumber[] args, ref TNumber result )
		{
			Polygon poly = new Polygon( (TMatrix)args[0] );
			// The string literal text includes its surrounding quote characters.
			string Path = args[1].obj.ToString();
			// Substring drops the first and last character, the quotes: a seven-character "a.txt"
			// with quotes yields a.txt. Only a flag value of exactly 1 turns hole marking on; 0, 2
			// or -1 all turn it off.
			poly.Save( Path.Substring(1 , Path.Length - 2 ), (int)args[2].obj.ToDouble() == 1);
			// A fixed 0 is returned so the call still evaluates to a number after the file is
			// written.
			result = new TNumber( 0, 1 );
			return true;
		}

		#endregion Convention of SMath primitive functions

	}
}
