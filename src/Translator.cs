/*
 * Returns the help text for a gpc primitive: Russian when the current interface language code is
 * RUS, UKR or BEL, and English otherwise. The dictionary is rebuilt from the current language on
 * every call, so a language switch shows up at the next lookup.
 */
using System.Collections.Generic;
using System.Linq;
using SMath.Manager;


namespace GPCWrapper
{
	public class Translator
	{
		/// <summary>
		/// gpc_write_polygon passes its own primitive name as the tag.
		/// </summary>
		public static string GetString( string Tag )
		{
			Dictionary<string, string> d = new Dictionary<string, string>();

			switch ( GlobalParams.CurLang3Letter )
			{
				case "RUS":
				case "UKR":
				case "BEL":
					d["gpc_add_contour"] = "(P, V, H) Добавляет контур к многоугольник в формате GPC, P - многоугольник, V - список вершин (матрица из двух столбцов X,Y; количество строк равно количеству вершин), H - определяет, вырезает ли дыру в многоугольнике данный контур (0 - не вырезаетб 1 - вырезает).";
					d["gpc_clip"] = "(O, P1, P2) Операция с двумя многоугольниками в формате GPC, O - (0 - Differece, 1 - Intersection, 2 - XOr, 3 - Union).";
					d["gpc_get_contour"] = "(P, N, F) Возвращает N-ый контур многоугольника P, F - установить в 1 для возврата контура пригодного для вывода на график (0 - список вершин контура).";
					d["gpc_polygon"] = "(V) Возвращает многоугольник в формате GPC, V - список вершин (матрица из двух столбцов X,Y; количество строк равно количеству вершин).";
					d["gpc_read_polygon"] = "(F, H) Считывает многоугольник из файла F, H - флаг записи, что контур является внутренним(вырезает дыру).";
					d["gpc_write_polygon"] = "(P, F, H) Записывает многоугольник P в файл F, H - флаг записи, что контур является внутренним(вырезает дыру).";
					break;
				// Any other code, including a null one, falls through to the English strings.
				default:
					d["gpc_add_contour"] = "(P, V, H) Add contour V to polygon P. H define contour V is hole or no.";
					d["gpc_clip"] = "(O, P1, P2) Clip two polygons.";
					d["gpc_get_contour"] = "(P, N, F) Return N-contour from polygon P. F - set 1 to return draw contour.";
					d["gpc_polygon"] = "(V) Return polygon with Vertix list.";
					d["gpc_read_polygon"] = "(F, H) Read polygon from file with name F and hole write flag H.";
					d["gpc_write_polygon"] = "(P, F, H) Write polygon P to file with name F and hole write flag H.";
					break;
			}
			// An unknown tag throws KeyNotFoundException because the indexer is used. Only the six
			// names set in each branch resolve.
			return d[Tag];
		}
	}
}
