// Stand-in for the SMath Studio host API, which cannot be had here: only the members that the plug-in,
// the example and the tests call, so that the plug-in's code runs outside the host.
using System;
using System.Globalization;
using System.Linq;
using SMath.Math;
using SMath.Math.Numeric;

namespace SMath.Manager
{
	public enum TermType { Function, Procedure }

	public enum FunctionSections { Normal, Unknown }

	public enum ArgumentSections { Real, Integer, Matrix, StringLiteral }

	public class ArgumentInfo
	{
		public ArgumentInfo( ArgumentSections section ) { }
	}

	/// <summary>
	/// What a plug-in tells the host of a function it handles.
	/// </summary>
	public class TermInfo
	{
		public string Text { get; private set; }
		public string Description { get; private set; }

		public TermInfo( string text, TermType type, string description, FunctionSections section, bool allowParentheses, params ArgumentInfo[] args )
		{
			Text = text;
			Description = description;
		}
	}

	/// <summary>
	/// A call of a function: its name and the number of its arguments.
	/// </summary>
	public class Term
	{
		public string Text { get; private set; }
		public int ArgsCount { get; private set; }
		public int ChildCount { get { return ArgsCount; } }

		public Term( string text, int argsCount )
		{
			Text = text;
			ArgsCount = argsCount;
		}
	}

	public class SessionProfile { }

	public static class GlobalParams
	{
		public static string CurLang3Letter = "ENG";
	}

	public interface IPluginHandleEvaluation
	{
		TermInfo[] GetTermsHandled( SessionProfile sessionProfile );
		bool ExpressionEvaluation( Term root, Term[][] args, ref Store context, ref Term[] result );
		bool NumericEvaluation( Term root, TNumber[] args, ref TNumber result );
	}
}

namespace SMath.Math
{
	public class Store { }
}

namespace SMath.Math.Numeric
{
	public abstract class BaseEntry
	{
		public virtual double ToDouble() { throw new InvalidCastException(); }
	}

	public class NumberEntry : BaseEntry
	{
		readonly double value;

		public NumberEntry( double value ) { this.value = value; }

		public override double ToDouble() { return value; }

		public override string ToString() { return value.ToString( "R", CultureInfo.InvariantCulture ); }
	}

	/// <summary>
	/// A string literal; its text keeps the surrounding quotes, as the host passes it.
	/// </summary>
	public class StringEntry : BaseEntry
	{
		readonly string text;

		public StringEntry( string text ) { this.text = text; }

		public override string ToString() { return text; }
	}

	public class TMatrix : BaseEntry
	{
		public TNumber[,] Elements { get; private set; }

		public TMatrix( TNumber[,] elements ) { Elements = elements; }

		public override string ToString()
		{
			return "[" + string.Join( "; ", Enumerable.Range( 0, Elements.GetLength( 0 ) ).Select( i =>
				string.Join( " ", Enumerable.Range( 0, Elements.GetLength( 1 ) ).Select( j => Elements[i, j].ToString() ) ) ) ) + "]";
		}
	}

	/// <summary>
	/// A value as the host hands it to a plug-in.
	/// </summary>
	public class TNumber
	{
		public BaseEntry obj;

		public TNumber( BaseEntry obj ) { this.obj = obj; }

		public TNumber( double numerator, double denominator = 1 ) : this( new NumberEntry( numerator / denominator ) ) { }

		public static explicit operator TNumber( BaseEntry entry ) { return new TNumber( entry ); }

		public static explicit operator TMatrix( TNumber number ) { return (TMatrix)number.obj; }

		public override string ToString() { return obj.ToString(); }
	}
}
