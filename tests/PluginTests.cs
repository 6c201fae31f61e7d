/*
 * Drives the plug-in through its host interface only: registration and localized descriptions,
 * rejection of other argument counts, the area each clip operation covers, and the file the write
 * primitive produces.
 */
using System;
using System.IO;
using System.Linq;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using GPCWrapper;
using Xunit;

// One class, so that the tests that set the session language do not run beside the others.
public class PluginTests
{
	readonly GpcPlugin plugin = new GpcPlugin();

	/// <summary>
	/// A 2 by 2 square with lower-left corner (x, y) and vertices counter-clockwise, as a host
	/// matrix of rows X, Y.
	/// </summary>
	static TNumber Square( double x, double y )
	{
		double[,] v = { { x, y }, { x + 2, y }, { x + 2, y + 2 }, { x, y + 2 } };
		TNumber[,] elements = new TNumber[4, 2];
		for ( int i = 0; i < 4; i++ )
			for ( int j = 0; j < 2; j++ )
				elements[i, j] = new TNumber( v[i, j] );
		return new TNumber( new TMatrix( elements ) );
	}

	[Theory]
	[InlineData( "RUS", true )]
	[InlineData( "UKR", true )]
	[InlineData( "BEL", true )]
	[InlineData( "DEU", false )]
	public void RegistersBothFunctionsWithTheSessionLanguage( string lang, bool russian )
	{
		GlobalParams.CurLang3Letter = lang;
		try
		{
			TermInfo[] terms = plugin.GetTermsHandled( new SessionProfile() );
			Assert.Equal( new[] { "gpc_tristrip_clip", "gpc_write_polygon" }, terms.Select( t => t.Text ) );
			Assert.Equal( russian, terms[1].Description.Contains( "Записывает многоугольник" ) );
			Assert.Equal( !russian, terms[1].Description.Contains( "Write polygon" ) );
		}
		finally
		{
			// The language is static shared state, so it is restored even when an assertion fails.
			GlobalParams.CurLang3Letter = "ENG";
		}
	}

	[Theory]
	[InlineData( "gpc_tristrip_clip" )]
	[InlineData( "gpc_write_polygon" )]
	public void OtherArgumentCountsAreNotHandled( string name )
	{
		Term root = new Term( name, 2 );
		TNumber result = null;
		Store context = new Store();
		Term[] terms = null;
		Assert.False( plugin.NumericEvaluation( root, new[] { new TNumber( 1 ), Square( 0, 0 ) }, ref result ) );
		Assert.False( plugin.ExpressionEvaluation( root, new Term[2][], ref context, ref terms ) );
	}

	/// <summary>
	/// Squares at (0,0) and (1,1) each cover 4 and overlap in 1, so difference gives 4 − 1 = 3,
	/// intersection 1, xor 4 + 4 − 2 = 6 and union 4 + 4 − 1 = 7.
	/// </summary>
	[Theory]
	[InlineData( 0, 3 )]
	[InlineData( 1, 1 )]
	[InlineData( 2, 6 )]
	[InlineData( 3, 7 )]
	public void TristripClipCoversTheOperationsArea( int op, double area )
	{
		TNumber result = null;
		Assert.True( plugin.NumericEvaluation( new Term( "gpc_tristrip_clip", 3 ), new[] { new TNumber( op ), Square( 0, 0 ), Square( 1, 1 ) }, ref result ) );
		double covered = 0;
		foreach ( TNumber strip in ( (TMatrix)result ).Elements )
		{
			TNumber[,] v = ( (TMatrix)strip ).Elements;
			// Each three consecutive strip vertices form a triangle, whose area is half the
			// absolute cross product of two of its edges.
			for ( int i = 0; i + 2 < v.GetLength( 0 ); i++ )
				covered += Math.Abs( ( v[i + 1, 0].obj.ToDouble() - v[i, 0].obj.ToDouble() ) * ( v[i + 2, 1].obj.ToDouble() - v[i, 1].obj.ToDouble() )
					- ( v[i + 2, 0].obj.ToDouble() - v[i, 0].obj.ToDouble() ) * ( v[i + 1, 1].obj.ToDouble() - v[i, 1].obj.ToDouble() ) ) / 2;
		}
		Assert.Equal( area, covered, 9 );
	}

	[Theory]
	[InlineData( 1, "1|4|0|0 0|2 0|2 2|0 2" )]
	[InlineData( 2, "1|4|0 0|2 0|2 2|0 2" )]
	public void WritePolygonSavesTheGpcFile( int holeFlag, string expected )
	{
		string path = Path.GetTempFileName();
		TNumber result = null;
		// The path is quoted, as the host passes string literals.
		Assert.True( plugin.NumericEvaluation( new Term( "gpc_write_polygon", 3 ), new[] { Square( 0, 0 ), new TNumber( new StringEntry( "\"" + path + "\"" ) ), new TNumber( holeFlag ) }, ref result ) );
		Assert.Equal( 0, result.obj.ToDouble() );
		Assert.Equal( expected.Split( '|' ), File.ReadAllLines( path ) );
		File.Delete( path );
	}
}
