// Stands in for an Entity Framework 6 provider for PostgreSQL: no served package provides one.
// SQL generation from EF command trees, as far as the program's queries need it.
//
// Queries: every relational node becomes one SELECT; a node is merged into the SELECT below it where that keeps
// the meaning (a filter, sort, projection, skip and take on a plain table or join), else the SELECT below is
// wrapped as a subquery "(...) AS tN". A row is described by a shape: for each property of its type either the
// SQL of the value or, for a nested row (joins, apply), the shape of that row; wrapping flattens it to columns.
// Joins are JOIN / LEFT JOIN / FULL JOIN / CROSS JOIN, apply is CROSS / LEFT JOIN LATERAL, skip and take are
// OFFSET and LIMIT, constants are written inline, parameters as @name.
// Insert, update and delete: constants become parameters; values the store generates come back by RETURNING
// under the names of the model's columns.
// Text: comparisons follow the column collation "ci" (see NpgsqlServices.cs). LIKE, Contains, StartsWith,
// EndsWith, IndexOf and Replace run under the deterministic collation "und-x-icu" (PostgreSQL 15 refuses
// pattern and substring searches under a nondeterministic one): LIKE and the first four ignore case (ILIKE,
// lower()), Replace is case-sensitive. Length counts without trailing blanks, as SQL Server's LEN does.
// Sorting puts NULL first, as SQL Server does.
// Not done (not used by the program): store functions and function command trees, inheritance (IsOf, Treat,
// OfType), references (Ref, Deref, RelationshipNavigation), DbQuantifierExpression, structured NULL and CASE.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace EF6Npgsql
{
    internal class SqlGen
    {
        // PostgreSQL words that cannot stand as a column name unquoted (pg_get_keywords(), categories R and T)
        private static readonly HashSet<string> Reserved = new HashSet<string>((
            "all analyse analyze and any array as asc asymmetric authorization binary both case cast check collate "
            + "collation column concurrently constraint create cross current_catalog current_date current_role "
            + "current_schema current_time current_timestamp current_user default deferrable desc distinct do else end "
            + "except false fetch for foreign freeze from full grant group having ilike in initially inner intersect "
            + "into is isnull join lateral leading left like limit localtime localtimestamp natural not notnull null "
            + "offset on only or order outer overlaps placing primary references returning right select session_user "
            + "similar some symmetric table tablesample then to trailing true union unique user using variadic verbose "
            + "when where window with").Split(' '));

        private const string Icu = "\"und-x-icu\"";

        // constants of insert/update/delete, sent as parameters: name, type, value
        public readonly List<Tuple<string, TypeUsage, object>> Constants = new List<Tuple<string, TypeUsage, object>>();
        private bool dml;
        private int aliasNo;
        private readonly List<KeyValuePair<string, object>> scope = new List<KeyValuePair<string, object>>();

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        // table or column name: lower case, quoted only where it is reserved or not a plain word
        public static string Name(string name)
        {
            // Names are folded to lower case and quoted only where needed. The Npgsql provider for
            // Entity Framework 6 instead quotes every name exactly as written. A mixed-case name
            // in the model therefore needs its table or column to exist in lower case.
            var n = name.ToLowerInvariant();
            if (Reserved.Contains(n) || !Regex.IsMatch(n, "^[a-z_][a-z0-9_]*$"))
                return Quote(n);
            return n;
        }

        public string Generate(DbCommandTree tree)
        {
            var q = tree as DbQueryCommandTree;
            if (q != null)
                return Render(Visit(q.Query), false);
            dml = true;
            var ins = tree as DbInsertCommandTree;
            if (ins != null)
                return Insert(ins);
            var upd = tree as DbUpdateCommandTree;
            if (upd != null)
                return Update(upd);
            var del = tree as DbDeleteCommandTree;
            if (del != null)
                return Delete(del);
            throw new NotSupportedException("EF6Npgsql: " + tree.GetType().Name + " is not supported");
        }

        // ---------------------------------------------------------------- insert, update, delete

        private static string Table(DbExpressionBinding target, out Dictionary<string, object> shape)
        {
            var set = ((DbScanExpression)target.Expression).Target;
            shape = set.ElementType.Members.OfType<EdmProperty>().ToDictionary(p => p.Name, p => (object)Name(p.Name));
            // Here and in queries, only the table name is written, without the entity set's
            // schema. The Npgsql provider for Entity Framework 6 writes the schema as well,
            // whereas here PostgreSQL finds the table through search_path.
            return Name(set.Table ?? set.Name);
        }

        private string Returning(DbExpression returning)
        {
            if (returning == null)
                return "";
            var items = new List<KeyValuePair<string, string>>();
            Flatten(Shape(returning), returning.ResultType.EdmType, null, items);
            return " RETURNING " + string.Join(", ", items.Select(i => i.Value + " AS " + Quote(i.Key)));
        }

        private string Insert(DbInsertCommandTree t)
        {
            Dictionary<string, object> shape;
            var sb = new StringBuilder("INSERT INTO ").Append(Table(t.Target, out shape));
            Push(t.Target.VariableName, shape);
            var sets = t.SetClauses.Cast<DbSetClause>().ToList();
            if (sets.Count == 0)
                sb.Append(" DEFAULT VALUES");
            else
                sb.Append(" (").Append(string.Join(", ", sets.Select(s => Name(((DbPropertyExpression)s.Property).Property.Name))))
                    .Append(") VALUES (").Append(string.Join(", ", sets.Select(s => Expr(s.Value)))).Append(")");
            sb.Append(Returning(t.Returning));
            Pop();
            return sb.ToString();
        }

        private string Update(DbUpdateCommandTree t)
        {
            Dictionary<string, object> shape;
            var sb = new StringBuilder("UPDATE ").Append(Table(t.Target, out shape)).Append(" SET ");
            Push(t.Target.VariableName, shape);
            var sets = t.SetClauses.Cast<DbSetClause>().ToList();
            if (sets.Count == 0)
            {
                // nothing to set, only store values to read back: touch the key
                var key = Name(((EntityType)((DbScanExpression)t.Target.Expression).Target.ElementType).KeyMembers[0].Name);
                sb.Append(key).Append(" = ").Append(key);
            }
            else
                sb.Append(string.Join(", ", sets.Select(s => Name(((DbPropertyExpression)s.Property).Property.Name) + " = " + Expr(s.Value))));
            sb.Append(" WHERE ").Append(Expr(t.Predicate)).Append(Returning(t.Returning));
            Pop();
            return sb.ToString();
        }

        private string Delete(DbDeleteCommandTree t)
        {
            Dictionary<string, object> shape;
            var sb = new StringBuilder("DELETE FROM ").Append(Table(t.Target, out shape));
            Push(t.Target.VariableName, shape);
            sb.Append(" WHERE ").Append(Expr(t.Predicate));
            Pop();
            return sb.ToString();
        }

        // ---------------------------------------------------------------- queries

        private class Rel
        {
            public EdmType Element;
            public string From;
            public bool IsJoin;
            public readonly List<string> Where = new List<string>();
            public List<string> GroupBy, OrderBy;
            public string Limit, Offset;
            public bool Distinct;
            public List<KeyValuePair<string, string>> Select;   // column name, SQL; null: not projected yet
            public object Shape;   // before Select: SQL inside this SELECT; after: quoted column names

            public bool Plain
            {
                get { return Select == null && Where.Count == 0 && GroupBy == null && OrderBy == null && Limit == null && Offset == null && !Distinct && From != null; }
            }
        }

        private void Push(string name, object shape)
        {
            scope.Add(new KeyValuePair<string, object>(name, shape));
        }

        private void Pop()
        {
            scope.RemoveAt(scope.Count - 1);
        }

        private string NewAlias()
        {
            return "t" + (++aliasNo);
        }

        private static EdmType ElementOf(DbExpression e)
        {
            return ((CollectionType)e.ResultType.EdmType).TypeUsage.EdmType;
        }

        // the row's values as columns, in the order of the type's properties
        private static void Flatten(object shape, EdmType type, string name, List<KeyValuePair<string, string>> acc)
        {
            var st = type as StructuralType;
            if (st == null)
            {
                acc.Add(new KeyValuePair<string, string>(name ?? "C", (string)shape));
                return;
            }
            var d = (Dictionary<string, object>)shape;
            foreach (var p in st.Members.OfType<EdmProperty>())
                Flatten(d[p.Name], p.TypeUsage.EdmType, p.Name, acc);
        }

        private static object Relabel(object shape, EdmType type, Queue<string> names)
        {
            var st = type as StructuralType;
            if (st == null)
                return names.Dequeue();
            var d = (Dictionary<string, object>)shape;
            return st.Members.OfType<EdmProperty>().ToDictionary(p => p.Name, p => Relabel(d[p.Name], p.TypeUsage.EdmType, names));
        }

        private static object Prefix(object shape, string alias)
        {
            var d = shape as Dictionary<string, object>;
            if (d == null)
                return alias + "." + shape;
            return d.ToDictionary(kv => kv.Key, kv => Prefix(kv.Value, alias));
        }

        private static void SetSelect(Rel r, object shape)
        {
            var items = new List<KeyValuePair<string, string>>();
            Flatten(shape, r.Element, null, items);
            var used = new HashSet<string>();
            var names = new Queue<string>();
            r.Select = new List<KeyValuePair<string, string>>();
            foreach (var i in items)
            {
                var n = i.Key;
                for (int k = 1; !used.Add(n); k++)
                    n = i.Key + k;
                names.Enqueue(Quote(n));
                r.Select.Add(new KeyValuePair<string, string>(Quote(n), i.Value));
            }
            r.Shape = Relabel(shape, r.Element, names);
        }

        private string Render(Rel r, bool firstOnly)
        {
            if (r.Select == null)
                SetSelect(r, r.Shape);
            var sb = new StringBuilder("SELECT ");
            if (r.Distinct)
                sb.Append("DISTINCT ");
            sb.Append(string.Join(", ", (firstOnly ? r.Select.Take(1) : r.Select).Select(s => s.Value + " AS " + s.Key)));
            if (r.From != null)
                sb.Append(" FROM ").Append(r.From);
            if (r.Where.Count > 0)
                sb.Append(" WHERE ").Append(string.Join(" AND ", r.Where));
            if (r.GroupBy != null && r.GroupBy.Count > 0)
                sb.Append(" GROUP BY ").Append(string.Join(", ", r.GroupBy));
            if (r.OrderBy != null && r.OrderBy.Count > 0)
                sb.Append(" ORDER BY ").Append(string.Join(", ", r.OrderBy));
            if (r.Limit != null)
                sb.Append(" LIMIT ").Append(r.Limit);
            if (r.Offset != null)
                sb.Append(" OFFSET ").Append(r.Offset);
            return sb.ToString();
        }

        // the relation as an item of a FROM clause; r.Shape then holds SQL valid after it
        private string FromItem(Rel r)
        {
            if (r.Plain)
                return r.IsJoin ? "(" + r.From + ")" : r.From;
            var sql = Render(r, false);
            var alias = NewAlias();
            r.Shape = Prefix(r.Shape, alias);
            return "(" + sql + ") AS " + alias;
        }

        private Rel Wrap(Rel r)
        {
            var from = FromItem(r);
            return new Rel { Element = r.Element, From = from, Shape = r.Shape };
        }

        // a bare whole number in GROUP BY or ORDER BY would name a column by position
        private static string Key(string sql)
        {
            return Regex.IsMatch(sql, "^\\(?-?[0-9]+\\)?$") ? sql + "::int4" : sql;
        }

        private List<string> SortKeys(IEnumerable<DbSortClause> keys)
        {
            return keys.Select(k => Key(Expr(k.Expression)) + (k.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST")).ToList();
        }

        private Rel Visit(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    {
                        var set = ((DbScanExpression)e).Target;
                        var alias = NewAlias();
                        var shape = ((StructuralType)set.ElementType).Members.OfType<EdmProperty>()
                            .ToDictionary(p => p.Name, p => (object)(alias + "." + Name(p.Name)));
                        return new Rel { Element = set.ElementType, From = Name(set.Table ?? set.Name) + " AS " + alias, Shape = shape };
                    }
                case DbExpressionKind.Filter:
                    {
                        var f = (DbFilterExpression)e;
                        var r = Visit(f.Input.Expression);
                        if (r.Select != null || r.GroupBy != null || r.Limit != null || r.Offset != null || r.Distinct)
                            r = Wrap(r);
                        Push(f.Input.VariableName, r.Shape);
                        r.Where.Add(Expr(f.Predicate));
                        Pop();
                        return r;
                    }
                case DbExpressionKind.Project:
                    {
                        var p = (DbProjectExpression)e;
                        var r = Visit(p.Input.Expression);
                        if (r.Select != null || r.Distinct)
                            r = Wrap(r);
                        Push(p.Input.VariableName, r.Shape);
                        var shape = Shape(p.Projection);
                        Pop();
                        r.Element = ElementOf(e);
                        SetSelect(r, shape);
                        return r;
                    }
                case DbExpressionKind.Sort:
                case DbExpressionKind.Skip:
                    {
                        var input = e is DbSortExpression ? ((DbSortExpression)e).Input : ((DbSkipExpression)e).Input;
                        var keys = e is DbSortExpression ? ((DbSortExpression)e).SortOrder : ((DbSkipExpression)e).SortOrder;
                        var r = Visit(input.Expression);
                        if (r.Select != null || r.Limit != null || r.Offset != null || r.Distinct)
                            r = Wrap(r);
                        Push(input.VariableName, r.Shape);
                        r.OrderBy = SortKeys(keys);
                        Pop();
                        if (e is DbSkipExpression)
                            r.Offset = Expr(((DbSkipExpression)e).Count);
                        return r;
                    }
                case DbExpressionKind.Limit:
                    {
                        var l = (DbLimitExpression)e;
                        var r = Visit(l.Argument);
                        if (r.Limit != null)
                            r = Wrap(r);
                        r.Limit = Expr(l.Limit);
                        return r;
                    }
                case DbExpressionKind.Distinct:
                    {
                        var r = Visit(((DbDistinctExpression)e).Argument);
                        if (r.Limit != null || r.Offset != null || r.OrderBy != null || r.Distinct)
                            r = Wrap(r);
                        if (r.Select == null)
                            SetSelect(r, r.Shape);
                        r.Distinct = true;
                        return r;
                    }
                case DbExpressionKind.GroupBy:
                    {
                        var g = (DbGroupByExpression)e;
                        var r = Visit(g.Input.Expression);
                        if (r.Select != null || r.GroupBy != null || r.OrderBy != null || r.Limit != null || r.Offset != null || r.Distinct)
                            r = Wrap(r);
                        Push(g.Input.VariableName, r.Shape);
                        var keys = g.Keys.Select(Expr).ToList();
                        Pop();
                        Push(g.Input.GroupVariableName, r.Shape);
                        var aggs = g.Aggregates.Select(Aggregate).ToList();
                        Pop();
                        r.Element = ElementOf(e);
                        var props = ((RowType)r.Element).Properties;
                        var shape = new Dictionary<string, object>();
                        var values = keys.Concat(aggs).ToList();
                        for (int i = 0; i < props.Count; i++)
                            shape[props[i].Name] = values[i];
                        r.GroupBy = keys.Select(Key).ToList();
                        SetSelect(r, shape);
                        return r;
                    }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                    {
                        var j = (DbJoinExpression)e;
                        var left = Visit(j.Left.Expression);
                        var lf = FromItem(left);
                        var right = Visit(j.Right.Expression);
                        var rf = FromItem(right);
                        Push(j.Left.VariableName, left.Shape);
                        Push(j.Right.VariableName, right.Shape);
                        var cond = Expr(j.JoinCondition);
                        Pop();
                        Pop();
                        var kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT JOIN " : " FULL JOIN ";
                        var shape = new Dictionary<string, object> { { j.Left.VariableName, left.Shape }, { j.Right.VariableName, right.Shape } };
                        return new Rel { Element = ElementOf(e), From = lf + kind + rf + " ON " + cond, IsJoin = true, Shape = shape };
                    }
                case DbExpressionKind.CrossJoin:
                    {
                        var c = (DbCrossJoinExpression)e;
                        var items = new List<string>();
                        var shape = new Dictionary<string, object>();
                        foreach (var b in c.Inputs)
                        {
                            var r = Visit(b.Expression);
                            items.Add(FromItem(r));
                            shape[b.VariableName] = r.Shape;
                        }
                        return new Rel { Element = ElementOf(e), From = string.Join(" CROSS JOIN ", items), IsJoin = true, Shape = shape };
                    }
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    {
                        var a = (DbApplyExpression)e;
                        var left = Visit(a.Input.Expression);
                        var lf = FromItem(left);
                        Push(a.Input.VariableName, left.Shape);
                        var right = Visit(a.Apply.Expression);
                        var sql = Render(right, false);
                        Pop();
                        var alias = NewAlias();
                        var from = lf + (e.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN LATERAL (" : " LEFT JOIN LATERAL (")
                            + sql + ") AS " + alias + (e.ExpressionKind == DbExpressionKind.OuterApply ? " ON TRUE" : "");
                        var shape = new Dictionary<string, object> { { a.Input.VariableName, left.Shape }, { a.Apply.VariableName, Prefix(right.Shape, alias) } };
                        return new Rel { Element = ElementOf(e), From = from, IsJoin = true, Shape = shape };
                    }
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Intersect:
                case DbExpressionKind.Except:
                    {
                        var b = (DbBinaryExpression)e;
                        var left = Visit(b.Left);
                        var ls = Render(left, false);
                        var rs = Render(Visit(b.Right), false);
                        var op = e.ExpressionKind == DbExpressionKind.UnionAll ? " UNION ALL " : e.ExpressionKind == DbExpressionKind.Intersect ? " INTERSECT " : " EXCEPT ";
                        var alias = NewAlias();
                        return new Rel { Element = ElementOf(e), From = "((" + ls + ")" + op + "(" + rs + ")) AS " + alias, Shape = Prefix(left.Shape, alias) };
                    }
                case DbExpressionKind.NewInstance:
                    {
                        // a collection of rows written out, e.g. the single row of "SELECT 1 FROM (SELECT 1) AS t"
                        var n = (DbNewInstanceExpression)e;
                        var type = ElementOf(e);
                        Rel first = null;
                        var parts = new List<string>();
                        foreach (var arg in n.Arguments)
                        {
                            var r = new Rel { Element = type, Shape = Shape(arg) };
                            parts.Add(Render(r, false));
                            first = first ?? r;
                        }
                        if (first == null)
                            throw new NotSupportedException("EF6Npgsql: empty collection");
                        var alias = NewAlias();
                        return new Rel { Element = type, From = "(" + string.Join(" UNION ALL ", parts) + ") AS " + alias, Shape = Prefix(first.Shape, alias) };
                    }
                default:
                    throw new NotSupportedException("EF6Npgsql: " + e.ExpressionKind + " is not supported");
            }
        }

        // the value of an expression as a shape: SQL, or a dictionary for a row
        private object Shape(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.NewInstance:
                    if (e.ResultType.EdmType is StructuralType)
                    {
                        var n = (DbNewInstanceExpression)e;
                        var props = ((StructuralType)e.ResultType.EdmType).Members.OfType<EdmProperty>().ToList();
                        var d = new Dictionary<string, object>();
                        for (int i = 0; i < props.Count; i++)
                            d[props[i].Name] = Shape(n.Arguments[i]);
                        return d;
                    }
                    break;
                case DbExpressionKind.VariableReference:
                    {
                        var name = ((DbVariableReferenceExpression)e).VariableName;
                        for (int i = scope.Count - 1; i >= 0; i--)
                            if (scope[i].Key == name)
                                return scope[i].Value;
                        throw new InvalidOperationException("EF6Npgsql: unknown variable " + name);
                    }
                case DbExpressionKind.Property:
                    {
                        var p = (DbPropertyExpression)e;
                        var d = Shape(p.Instance) as Dictionary<string, object>;
                        if (d == null)
                            throw new NotSupportedException("EF6Npgsql: property " + p.Property.Name + " of a value");
                        return d[p.Property.Name];
                    }
            }
            if (e.ResultType.EdmType is StructuralType)
                throw new NotSupportedException("EF6Npgsql: " + e.ExpressionKind + " of a row type is not supported");
            return Expr(e);
        }

        // ---------------------------------------------------------------- scalar expressions

        private static string TypeName(TypeUsage t)
        {
            switch (((PrimitiveType)t.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Int16:
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte: return "int2";
                case PrimitiveTypeKind.Boolean: return "boolean";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.Single: return "float4";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.Binary: return "bytea";
                default: throw new NotSupportedException("EF6Npgsql: type " + t.EdmType.Name + " is not supported");
            }
        }

        private static PrimitiveTypeKind Kind(DbExpression e)
        {
            var p = e.ResultType.EdmType as PrimitiveType;
            return p == null ? PrimitiveTypeKind.String : p.PrimitiveTypeKind;
        }

        private static string Literal(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        private string Constant(DbConstantExpression c)
        {
            if (dml)
            {
                var name = "p" + Constants.Count;
                Constants.Add(Tuple.Create(name, c.ResultType, c.Value));
                return "@" + name;
            }
            var v = c.Value;
            var inv = CultureInfo.InvariantCulture;
            switch (Kind(c))
            {
                case PrimitiveTypeKind.String: return Literal((string)v);
                case PrimitiveTypeKind.Boolean: return (bool)v ? "TRUE" : "FALSE";
                case PrimitiveTypeKind.Int32: return ((int)v) < 0 ? "(" + ((int)v).ToString(inv) + ")" : ((int)v).ToString(inv);
                case PrimitiveTypeKind.Int64:
                case PrimitiveTypeKind.Int16:
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Decimal:
                case PrimitiveTypeKind.Double:
                case PrimitiveTypeKind.Single:
                    return "CAST(" + Convert.ToString(v, inv) + " AS " + TypeName(c.ResultType) + ")";
                case PrimitiveTypeKind.DateTime: return "TIMESTAMP '" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.ffffff", inv) + "'";
                case PrimitiveTypeKind.Guid: return "CAST('" + v + "' AS uuid)";
                case PrimitiveTypeKind.Binary: return "'\\x" + BitConverter.ToString((byte[])v).Replace("-", "") + "'::bytea";
                default: throw new NotSupportedException("EF6Npgsql: constant of type " + Kind(c) + " is not supported");
            }
        }

        private string Expr(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return Constant((DbConstantExpression)e);
                case DbExpressionKind.Null:
                    return "CAST(NULL AS " + TypeName(e.ResultType) + ")";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Property:
                case DbExpressionKind.VariableReference:
                    {
                        var s = Shape(e) as string;
                        if (s == null)
                            throw new NotSupportedException("EF6Npgsql: a row used as a value");
                        return s;
                    }
                case DbExpressionKind.Cast:
                    return "CAST(" + Expr(((DbCastExpression)e).Argument) + " AS " + TypeName(e.ResultType) + ")";
                case DbExpressionKind.Equals: return Binary(e, " = ");
                case DbExpressionKind.NotEquals: return Binary(e, " <> ");
                case DbExpressionKind.LessThan: return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, " <= ");
                case DbExpressionKind.GreaterThan: return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, " >= ");
                case DbExpressionKind.And: return Binary(e, " AND ");
                case DbExpressionKind.Or: return Binary(e, " OR ");
                case DbExpressionKind.Not: return "(NOT " + Expr(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull: return "(" + Expr(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Plus: return Arith(e, " + ");
                case DbExpressionKind.Minus: return Arith(e, " - ");
                case DbExpressionKind.Multiply: return Arith(e, " * ");
                case DbExpressionKind.Divide: return Arith(e, " / ");
                case DbExpressionKind.Modulo: return Arith(e, " % ");
                case DbExpressionKind.UnaryMinus: return "(-" + Expr(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.Like:
                    {
                        var l = (DbLikeExpression)e;
                        var esc = l.Escape.ExpressionKind == DbExpressionKind.Null ? "''" : Expr(l.Escape);
                        return "(" + Expr(l.Argument) + " COLLATE " + Icu + " ILIKE " + Expr(l.Pattern) + " ESCAPE " + esc + ")";
                    }
                case DbExpressionKind.In:
                    {
                        var i = (DbInExpression)e;
                        if (i.List.Count == 0)
                            return "FALSE";
                        return "(" + Expr(i.Item) + " IN (" + string.Join(", ", i.List.Select(Expr)) + "))";
                    }
                case DbExpressionKind.Case:
                    {
                        var c = (DbCaseExpression)e;
                        var sb = new StringBuilder("CASE");
                        for (int i = 0; i < c.When.Count; i++)
                            sb.Append(" WHEN ").Append(Expr(c.When[i])).Append(" THEN ").Append(Expr(c.Then[i]));
                        sb.Append(" ELSE ").Append(Expr(c.Else)).Append(" END");
                        return sb.ToString();
                    }
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Render(Visit(((DbIsEmptyExpression)e).Argument), true) + "))";
                case DbExpressionKind.Element:
                    return "(" + Render(Visit(((DbElementExpression)e).Argument), true) + ")";
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
                default:
                    throw new NotSupportedException("EF6Npgsql: " + e.ExpressionKind + " is not supported");
            }
        }

        private string Binary(DbExpression e, string op)
        {
            var b = (DbBinaryExpression)e;
            return "(" + Expr(b.Left) + op + Expr(b.Right) + ")";
        }

        private string Arith(DbExpression e, string op)
        {
            var a = ((DbArithmeticExpression)e).Arguments;
            return "(" + Expr(a[0]) + op + Expr(a[1]) + ")";
        }

        private string Aggregate(DbAggregate a)
        {
            var f = a as DbFunctionAggregate;
            if (f == null)
                throw new NotSupportedException("EF6Npgsql: group aggregates are not supported");
            var arg = (f.Distinct ? "DISTINCT " : "") + string.Join(", ", a.Arguments.Select(Expr));
            string sql;
            switch (f.Function.Name)
            {
                case "Count":
                case "BigCount": sql = "count(" + arg + ")"; break;
                case "Sum": sql = "sum(" + arg + ")"; break;
                case "Min": sql = "min(" + arg + ")"; break;
                case "Max": sql = "max(" + arg + ")"; break;
                case "Avg": sql = "avg(" + arg + ")"; break;
                case "StDev": sql = "stddev_samp(" + arg + ")"; break;
                case "StDevP": sql = "stddev_pop(" + arg + ")"; break;
                case "Var": sql = "var_samp(" + arg + ")"; break;
                case "VarP": sql = "var_pop(" + arg + ")"; break;
                default: throw new NotSupportedException("EF6Npgsql: aggregate " + f.Function.Name + " is not supported");
            }
            var kind = ((PrimitiveType)a.ResultType.EdmType).PrimitiveTypeKind;
            if (f.Function.Name == "Avg" && (kind == PrimitiveTypeKind.Int32 || kind == PrimitiveTypeKind.Int64 || kind == PrimitiveTypeKind.Int16))
                sql = "trunc(" + sql + ")";
            return "CAST(" + sql + " AS " + TypeName(a.ResultType) + ")";
        }

        // pattern for ILIKE that finds the text of e literally
        private string LikeText(DbExpression e)
        {
            var c = e as DbConstantExpression;
            if (c != null && !dml)
                return Literal(((string)c.Value).Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_"));
            return "replace(replace(replace(" + Expr(e) + ", '\\', '\\\\'), '%', '\\%'), '_', '\\_')";
        }

        private string ILike(string value, string pattern)
        {
            return "(" + value + " COLLATE " + Icu + " ILIKE " + pattern + " ESCAPE '\\')";
        }

        private string Function(DbFunctionExpression f)
        {
            if (f.Function.NamespaceName != "Edm")
                throw new NotSupportedException("EF6Npgsql: function " + f.Function.FullName + " is not supported");
            var a = f.Arguments.Select(Expr).ToList();
            var t = TypeName(f.ResultType);
            switch (f.Function.Name)
            {
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "Contains": return ILike(a[0], "('%' || " + LikeText(f.Arguments[1]) + " || '%')");
                case "StartsWith": return ILike(a[0], "(" + LikeText(f.Arguments[1]) + " || '%')");
                case "EndsWith": return ILike(a[0], "('%' || " + LikeText(f.Arguments[1]) + ")");
                case "IndexOf": return "strpos(lower(" + a[1] + " COLLATE " + Icu + "), lower(" + a[0] + " COLLATE " + Icu + "))";
                case "Length": return "char_length(rtrim(" + a[0] + "))";
                case "Substring": return "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Left": return "left(" + a[0] + ", " + a[1] + ")";
                case "Right": return "right(" + a[0] + ", " + a[1] + ")";
                case "ToLower": return "lower(" + a[0] + ")";
                case "ToUpper": return "upper(" + a[0] + ")";
                case "Trim": return "btrim(" + a[0] + ")";
                case "LTrim": return "ltrim(" + a[0] + ")";
                case "RTrim": return "rtrim(" + a[0] + ")";
                case "Replace": return "replace(" + a[0] + " COLLATE " + Icu + ", " + a[1] + ", " + a[2] + ")";
                case "Reverse": return "reverse(" + a[0] + ")";
                case "Year": return DatePart("year", a[0]);
                case "Month": return DatePart("month", a[0]);
                case "Day": return DatePart("day", a[0]);
                case "Hour": return DatePart("hour", a[0]);
                case "Minute": return DatePart("minute", a[0]);
                case "Second": return "CAST(floor(date_part('second', " + a[0] + ")) AS int4)";
                case "Millisecond": return "(CAST(floor(date_part('milliseconds', " + a[0] + ")) AS int4) % 1000)";
                case "DayOfYear": return DatePart("doy", a[0]);
                case "TruncateTime": return "date_trunc('day', " + a[0] + ")";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "(now() AT TIME ZONE 'UTC')";
                case "AddYears": return AddTime(a, "1 year");
                case "AddMonths": return AddTime(a, "1 month");
                case "AddDays": return AddTime(a, "1 day");
                case "AddHours": return AddTime(a, "1 hour");
                case "AddMinutes": return AddTime(a, "1 minute");
                case "AddSeconds": return AddTime(a, "1 second");
                case "AddMilliseconds": return AddTime(a, "1 millisecond");
                case "DiffYears": return "CAST(date_part('year', " + a[1] + ") - date_part('year', " + a[0] + ") AS int4)";
                case "DiffMonths": return "CAST((date_part('year', " + a[1] + ") - date_part('year', " + a[0] + ")) * 12 + date_part('month', " + a[1] + ") - date_part('month', " + a[0] + ") AS int4)";
                case "DiffDays": return "(CAST(" + a[1] + " AS date) - CAST(" + a[0] + " AS date))";
                case "CreateDateTime": return "make_timestamp(" + string.Join(", ", a) + ")";
                case "Abs": return "abs(" + a[0] + ")";
                case "Ceiling": return "ceil(" + a[0] + ")";
                case "Floor": return "floor(" + a[0] + ")";
                case "Round":
                case "Truncate":
                    {
                        var fn = f.Function.Name == "Round" ? "round(" : "trunc(";
                        if (a.Count == 1)
                            return fn + a[0] + ")";
                        return "CAST(" + fn + "CAST(" + a[0] + " AS numeric), " + a[1] + ") AS " + t + ")";
                    }
                case "Power": return "CAST(power(" + a[0] + ", " + a[1] + ") AS " + t + ")";
                case "NewGuid": return "gen_random_uuid()";
                case "BitwiseAnd": return "(" + a[0] + " & " + a[1] + ")";
                case "BitwiseOr": return "(" + a[0] + " | " + a[1] + ")";
                case "BitwiseXor": return "(" + a[0] + " # " + a[1] + ")";
                case "BitwiseNot": return "(~" + a[0] + ")";
                default: throw new NotSupportedException("EF6Npgsql: function Edm." + f.Function.Name + " is not supported");
            }
        }

        private static string DatePart(string part, string value)
        {
            return "CAST(date_part('" + part + "', " + value + ") AS int4)";
        }

        private static string AddTime(List<string> a, string unit)
        {
            return "(" + a[0] + " + " + a[1] + " * INTERVAL '" + unit + "')";
        }
    }
}
