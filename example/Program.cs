using System;
using System.Globalization;
using System.Linq;
using SMath.Manager;
using SMath.Math.Numeric;
using GPCWrapper;

// Does the host's part: lists the plug-in's functions, or calls one with the arguments given.
GpcPlugin plugin = new GpcPlugin();
if ( args.Length == 0 )
{
	foreach ( TermInfo info in plugin.GetTermsHandled( new SessionProfile() ) )
		Console.WriteLine( info.Text + " " + info.Description );
	return 0;
}

TNumber result = null;
if ( !plugin.NumericEvaluation( new Term( args[0], args.Length - 1 ), args.Skip( 1 ).Select( Argument ).ToArray(), ref result ) )
{
	Console.Error.WriteLine( args[0] + " with " + ( args.Length - 1 ) + " arguments is not handled" );
	return 1;
}
Console.WriteLine( result );
return 0;

// A number, a string literal in double quotes, or a matrix written as rows "x y; x y; ...".
static TNumber Argument( string text )
{
	if ( text.StartsWith( "\"" ) )
		return new TNumber( new StringEntry( text ) );
	if ( double.TryParse( text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number ) )
		return new TNumber( number );
	string[][] rows = text.Split( ';' ).Select( row => row.Split( ' ', StringSplitOptions.RemoveEmptyEntries ) ).ToArray();
	TNumber[,] elements = new TNumber[rows.Length, rows[0].Length];
	for ( int i = 0; i < rows.Length; i++ )
		for ( int j = 0; j < rows[0].Length; j++ )
			elements[i, j] = Argument( rows[i][j] );
	return new TNumber( new TMatrix( elements ) );
}
