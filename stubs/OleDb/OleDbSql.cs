// Stand-in for the SQL dialects of the engines behind OLE DB (Jet/ACE and SQL Server): rewrites what the code sends
// and SQLite does not take, before OleDbCommand runs a statement.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class OleDbSql
    {
        const RegexOptions I = RegexOptions.IgnoreCase;

        // Jet reads #..# month first, and day first when that is no date.
        static readonly string[] formatosJet = { "M/d/yyyy H:mm:ss", "M/d/yyyy", "d/M/yyyy H:mm:ss", "d/M/yyyy", "yyyy-MM-dd H:mm:ss", "yyyy-MM-dd" };
        // convert(datetime, '..', 103) reads day first.
        static readonly string[] formatos103 = { "d/M/yyyy H:mm:ss", "d/M/yyyy", "yyyy-MM-dd H:mm:ss", "yyyy-MM-dd" };

        public static string Traducir(string sql)
        {
            // String literals step aside (as \u0001n\u0002) so that no rewrite touches their text.
            List<string> literales = new List<string>();
            Func<string, string> lit = texto => { literales.Add(texto); return "\u0001" + (literales.Count - 1) + "\u0002"; };
            sql = Regex.Replace(sql ?? "", "'(?:[^']|'')*'", m => lit(m.Value)).Trim().TrimEnd(';');

            sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", I);
            sql = Regex.Replace(sql, @"@@identity\b", "last_insert_rowid()", I);
            // OLE DB binds every marker by position, named ones (@Image) too.
            sql = Regex.Replace(sql, @"(?<![\w@])@\w+", "?");
            sql = Regex.Replace(sql, @"\bdelete\s+\*\s+from\b", "delete from", I);
            sql = Regex.Replace(sql, @"#([^#]+)#(\s*\+\s*(\d+))?", m =>
            {
                string fecha = lit("'" + Fecha(m.Groups[1].Value, formatosJet).ToString("yyyy-MM-dd HH:mm:ss") + "'");
                return m.Groups[3].Success ? "datetime(" + fecha + ", " + lit("'+" + m.Groups[3].Value + " days'") + ")" : fecha;
            });
            sql = Regex.Replace(sql, @"\b(now|getdate)\s*\(\s*\)", m => "datetime(" + lit("'now'") + ", " + lit("'localtime'") + ")", I);

            sql = Llamadas(sql, "convert", (f, a) =>
            {
                string tipo = a[0].ToLowerInvariant();
                if (tipo == "date" || tipo == "datetime")
                {
                    Match texto = Regex.Match(a[1], "^\u0001(\\d+)\u0002$");
                    if (!texto.Success)
                        return tipo + "(" + a[1] + ")";
                    DateTime fecha = Fecha(literales[int.Parse(texto.Groups[1].Value)].Trim('\''), formatos103);
                    return lit("'" + fecha.ToString(tipo == "date" ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss") + "'");
                }
                return "cast(" + a[1] + " as " + (tipo.StartsWith("int") ? "integer" : tipo.Contains("char") ? "text" : "real") + ")";
            });
            // isnull(a, b) is SQL Server's ifnull; Jet's IsNull(x) tests for null.
            sql = Llamadas(sql, "isnull", (f, a) => a.Count == 2 ? "ifnull(" + a[0] + ", " + a[1] + ")" : "(" + a[0] + " is null)");
            sql = Llamadas(sql, "csng|cdbl|ccur|cint|clng|cstr", (f, a) =>
                "cast(" + a[0] + " as " + (f == "cstr" ? "text" : f == "cint" || f == "clng" ? "integer" : "real") + ")");
            sql = Llamadas(sql, "format", (f, a) =>
            {
                string formato = literales[int.Parse(a[1].Trim('\u0001', '\u0002'))];
                formato = Regex.Replace(formato, "yyyy|MM|dd|HH|nn|ss", t =>
                    t.Value == "yyyy" ? "%Y" : t.Value == "MM" ? "%m" : t.Value == "dd" ? "%d" : t.Value == "HH" ? "%H" : t.Value == "nn" ? "%M" : "%S");
                return "strftime(" + lit(formato) + ", " + a[0] + ")";
            });

            // insert ... output inserted.id values (...)  ->  insert ... values (...) returning id
            Match salida = Regex.Match(sql, @"\boutput\s+inserted\.(\w+)\s*", I);
            if (salida.Success)
                sql = sql.Remove(salida.Index, salida.Length) + " returning " + salida.Groups[1].Value;

            // select [distinct] top n ...  ->  select [distinct] ... limit n, at the end of that select (or subquery).
            for (Match top = Regex.Match(sql, @"\bselect(\s+distinct)?\s+top\s+(\d+)\s+", I); top.Success; top = Regex.Match(sql, @"\bselect(\s+distinct)?\s+top\s+(\d+)\s+", I))
            {
                int fin = top.Index + top.Length;
                for (int nivel = 0; fin < sql.Length; fin++)
                {
                    if (sql[fin] == '(')
                        nivel++;
                    else if (sql[fin] == ')' && nivel-- == 0)
                        break;
                }
                sql = sql.Substring(0, fin) + " limit " + top.Groups[2].Value + sql.Substring(fin);
                sql = sql.Substring(0, top.Index) + "select" + top.Groups[1].Value + " " + sql.Substring(top.Index + top.Length);
            }

            // (select ...) union (select ...): SQLite takes no parenthesized select as a union part.
            sql = Regex.Replace(sql, @"(^|\bunion(?:\s+all)?)\s*\(\s*select\b", "$1 select * from (select", I).Trim();
            // Text joined with + : SQLite joins with ||.
            sql = Regex.Replace(sql, "\\+\\s*(?=\u0001)|(?<=\u0002)\\s*\\+", " || ");

            return Regex.Replace(sql, "\u0001(\\d+)\u0002", m => literales[int.Parse(m.Groups[1].Value)]);
        }

        static DateTime Fecha(string texto, string[] formatos)
        {
            return DateTime.ParseExact(texto.Trim(), formatos, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        /// <summary>
        /// Replaces each call of the named functions, outermost first, by what nueva makes of its name and its
        /// arguments (split at the commas outside parentheses).
        /// </summary>
        static string Llamadas(string sql, string nombres, Func<string, List<string>, string> nueva)
        {
            Regex llamada = new Regex(@"\b(" + nombres + @")\s*\(", I);
            for (Match m = llamada.Match(sql); m.Success; m = llamada.Match(sql))
            {
                List<string> argumentos = new List<string>();
                int inicio = m.Index + m.Length, i = inicio;
                for (int nivel = 0; nivel >= 0; i++)
                {
                    if (i == sql.Length)
                        throw new ArgumentException("Unbalanced parentheses in: " + sql);
                    nivel += sql[i] == '(' ? 1 : sql[i] == ')' ? -1 : 0;
                    if (nivel < 0 || (nivel == 0 && sql[i] == ','))
                    {
                        argumentos.Add(sql.Substring(inicio, i - inicio).Trim());
                        inicio = i + 1;
                    }
                }
                sql = sql.Substring(0, m.Index) + nueva(m.Groups[1].Value.ToLowerInvariant(), argumentos) + sql.Substring(i);
            }
            return sql;
        }
    }
}
