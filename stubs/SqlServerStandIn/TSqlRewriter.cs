// SQL Server stand-in over PostgreSQL: rewrites the T-SQL command text the project sends into
// PostgreSQL before it runs. Token based: string literals, quoted names and comments are never
// touched. Handles batches of statements not ended by ';', delete without from, [bracketed] names,
// TOP n, LIKE '[..]' classes, IF NOT EXISTS(... sys.indexes ...) create index, execute proc args,
// a qualified SET target in UPDATE ... FROM, bit in CREATE TABLE, table variables and the
// declare @v / select @v = / set @v / if ... procedural batch (run as a DO block). NameCases gives
// result columns back the case the text writes them in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
  public static class TSqlRewriter
  {
    enum Kind { Space, Comment, Str, QName, Bracket, Word, Var, Num, Punct }

    class Tok
    {
      public Kind Kind;
      public string Text;
      public Tok(Kind AKind, string AText) { Kind = AKind; Text = AText; }
      public bool Is(string AWord) { return Kind == Kind.Word && string.Equals(Text, AWord, StringComparison.OrdinalIgnoreCase); }
      public bool IsPunct(string AText) { return Kind == Kind.Punct && Text == AText; }
      public bool Significant { get { return Kind != Kind.Space && Kind != Kind.Comment; } }
      public string Lower { get { return Text.ToLowerInvariant(); } }
    }

    // Words PostgreSQL reserves: a [bracketed] name that is one of these stays quoted.
    static readonly HashSet<string> Reserved = new HashSet<string>(("all analyse analyze and any array as asc asymmetric authorization binary both case cast check collate " +
      "collation column concurrently constraint create cross current_catalog current_date current_role current_schema current_time " +
      "current_timestamp current_user default deferrable desc distinct do else end except false fetch for foreign freeze from full " +
      "grant group having ilike in initially inner intersect into is isnull join lateral leading left like limit localtime localtimestamp " +
      "natural not notnull null offset on only or order outer overlaps placing primary references returning right select session_user " +
      "similar some symmetric table tablesample then to trailing true union unique user using variadic verbose when where window with").Split(' '));

    public static string Rewrite(string ASql)
    {
      if (string.IsNullOrWhiteSpace(ASql))
        return ASql;
      List<Tok> Tokens = Tokenize(ASql);
      RewriteBrackets(Tokens);
      List<List<Tok>> Statements = Split(Tokens);

      HashSet<string> TableVars = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
      bool Procedural = false;
      foreach (List<Tok> S in Statements)
      {
        List<Tok> Sig = S.Where(T => T.Significant).ToList();
        if (Sig.Count >= 3 && Sig[0].Is("declare") && Sig[1].Kind == Kind.Var && Sig[2].Is("table"))
          TableVars.Add(Sig[1].Text);
        else if (Sig.Count >= 2 && Sig[0].Is("declare"))
          Procedural = true;
        else if (Sig.Count >= 1 && Sig[0].Is("if") && !IsIndexCheck(Sig))
          Procedural = true;
        else if (Sig.Count >= 2 && Sig[0].Is("set") && Sig[1].Kind == Kind.Var)
          Procedural = true;
      }

      List<string> Out = new List<string>();
      List<string> Declares = new List<string>();
      foreach (string T in TableVars)
        Out.Add("drop table if exists pg_temp." + TableVarName(T));
      int I = 0;
      while (I < Statements.Count)
        I = Emit(Statements, I, Out, Declares, Procedural, TableVars);
      foreach (string T in TableVars)
        Out.Add("drop table " + TableVarName(T));

      if (Procedural)
      {
        // The batch then runs as one DO block, which returns no rows, unlike a SQL Server batch,
        // where a SELECT that sets no variable sends its rows to the client.
        StringBuilder Block = new StringBuilder("do $standin$\ndeclare\n");
        foreach (string D in Declares)
          Block.Append("  ").Append(D).Append(";\n");
        Block.Append("begin\n");
        foreach (string S in Out)
          Block.Append(S).Append(";\n");
        Block.Append("end $standin$");
        return Block.ToString();
      }
      return string.Join(";\n", Out);
    }

    // PostgreSQL folds unquoted names to lower case; SQL Server gives a result column the case it
    // is written in. Maps each folded name of the text to its first spelling with capitals.
    public static Dictionary<string, string> NameCases(string ASql)
    {
      Dictionary<string, string> Result = new Dictionary<string, string>();
      foreach (Tok T in Tokenize(ASql ?? ""))
      {
        string Name = T.Kind == Kind.Word ? T.Text : T.Kind == Kind.Bracket && T.Text.EndsWith("]") && T.Text.Length > 2 ? T.Text.Substring(1, T.Text.Length - 2) : null;
        if (Name != null && Name != Name.ToLowerInvariant() && !Result.ContainsKey(Name.ToLowerInvariant()))
          Result.Add(Name.ToLowerInvariant(), Name);
      }
      return Result;
    }

    static string TableVarName(string AVar) { return "tv_" + AVar.TrimStart('@'); }
    static string ScalarName(string AVar) { return "v_" + AVar.TrimStart('@'); }

    //------------------------------------------ tokens -------------------------------------------
    static List<Tok> Tokenize(string S)
    {
      List<Tok> Result = new List<Tok>();
      int I = 0;
      while (I < S.Length)
      {
        char C = S[I];
        int Start = I;
        if (char.IsWhiteSpace(C))
        {
          while (I < S.Length && char.IsWhiteSpace(S[I])) I++;
          Result.Add(new Tok(Kind.Space, S.Substring(Start, I - Start)));
        }
        else if (C == '-' && I + 1 < S.Length && S[I + 1] == '-')
        {
          while (I < S.Length && S[I] != '\n') I++;
          Result.Add(new Tok(Kind.Comment, S.Substring(Start, I - Start)));
        }
        else if (C == '/' && I + 1 < S.Length && S[I + 1] == '*')
        {
          int End = S.IndexOf("*/", I + 2, StringComparison.Ordinal);
          I = End < 0 ? S.Length : End + 2;
          Result.Add(new Tok(Kind.Comment, S.Substring(Start, I - Start)));
        }
        else if (C == '\'' || C == '"' || C == '[')
        {
          char Close = C == '[' ? ']' : C;
          I++;
          while (I < S.Length)
          {
            if (S[I] == Close)
            {
              if (I + 1 < S.Length && S[I + 1] == Close) { I += 2; continue; }
              I++;
              break;
            }
            I++;
          }
          Result.Add(new Tok(C == '\'' ? Kind.Str : C == '"' ? Kind.QName : Kind.Bracket, S.Substring(Start, I - Start)));
        }
        else if (C == '@' || C == '#' || C == '_' || char.IsLetter(C))
        {
          I++;
          while (I < S.Length && (char.IsLetterOrDigit(S[I]) || S[I] == '_' || S[I] == '@' || S[I] == '#' || S[I] == '$')) I++;
          Result.Add(new Tok(C == '@' ? Kind.Var : Kind.Word, S.Substring(Start, I - Start)));
        }
        else if (char.IsDigit(C))
        {
          while (I < S.Length && (char.IsDigit(S[I]) || S[I] == '.')) I++;
          Result.Add(new Tok(Kind.Num, S.Substring(Start, I - Start)));
        }
        else
        {
          string Two = I + 1 < S.Length ? S.Substring(I, 2) : "";
          if (Two == "<>" || Two == "<=" || Two == ">=" || Two == "!=" || Two == "::" || Two == "||" || Two == ":=")
            I += 2;
          else
            I++;
          Result.Add(new Tok(Kind.Punct, S.Substring(Start, I - Start)));
        }
      }
      return Result;
    }

    static string Text(IEnumerable<Tok> ATokens)
    {
      StringBuilder Result = new StringBuilder();
      foreach (Tok T in ATokens)
        Result.Append(T.Kind == Kind.Comment ? " " : T.Text);
      return Result.ToString().Trim();
    }

    static Tok Prev(List<Tok> L, int I)
    {
      for (int J = I - 1; J >= 0; J--)
        if (L[J].Significant) return L[J];
      return null;
    }

    static int NextIndex(List<Tok> L, int I)
    {
      for (int J = I + 1; J < L.Count; J++)
        if (L[J].Significant) return J;
      return -1;
    }

    // [name] becomes name; after AS, and where it names such an alias, "name" so its case stays.
    // A name PostgreSQL would not take bare is quoted in the lower case PostgreSQL folds names to.
    static void RewriteBrackets(List<Tok> L)
    {
      HashSet<string> Aliases = new HashSet<string>();
      for (int I = 0; I < L.Count; I++)
        if (L[I].Kind == Kind.Bracket && Prev(L, I) != null && Prev(L, I).Is("as"))
          Aliases.Add(L[I].Text);
      for (int I = 0; I < L.Count; I++)
      {
        if (L[I].Kind != Kind.Bracket || !L[I].Text.EndsWith("]") || L[I].Text.Length < 2)
          continue;
        string Name = L[I].Text.Substring(1, L[I].Text.Length - 2).Replace("]]", "]");
        bool Plain = Name.Length > 0 && (char.IsLetter(Name[0]) || Name[0] == '_') && Name.All(C => char.IsLetterOrDigit(C) || C == '_');
        if (Aliases.Contains(L[I].Text))
          L[I] = new Tok(Kind.QName, "\"" + Name.Replace("\"", "\"\"") + "\"");
        else if (Plain && !Reserved.Contains(Name.ToLowerInvariant()))
          L[I] = new Tok(Kind.Word, Name);
        else
          L[I] = new Tok(Kind.QName, "\"" + new string(Name.Select(C => C < 128 ? char.ToLowerInvariant(C) : C).ToArray()).Replace("\"", "\"\"") + "\"");
      }
    }

    //------------------------------------------ statements ---------------------------------------
    // Splits a batch into statements: at ';' and where a statement keyword starts a new statement
    // at the outermost level, as SQL Server reads a batch with no ';' between statements.
    static List<List<Tok>> Split(List<Tok> L)
    {
      List<List<Tok>> Result = new List<List<Tok>>();
      List<Tok> Current = new List<Tok>();
      int Depth = 0, CaseDepth = 0;
      string First = null;
      bool SeenSet = false, SeenQuery = false;
      Tok PrevTok = null;
      for (int I = 0; I < L.Count; I++)
      {
        Tok T = L[I];
        if (T.IsPunct(";") && Depth == 0)
        {
          Result.Add(Current);
          Current = new List<Tok>();
          First = null; SeenSet = SeenQuery = false; CaseDepth = 0; PrevTok = null;
          continue;
        }
        if (T.Significant)
        {
          if (Depth == 0 && First != null && CaseDepth == 0 && StartsStatement(T, First, PrevTok, SeenSet, SeenQuery))
          {
            Result.Add(Current);
            Current = new List<Tok>();
            First = null; SeenSet = SeenQuery = false; PrevTok = null;
          }
          if (First == null)
            First = T.Kind == Kind.Word ? T.Lower : "?";
          if (Depth == 0 && T.Is("set")) SeenSet = true;
          if (Depth == 0 && (T.Is("select") || T.Is("values"))) SeenQuery = true;
          if (T.Is("case")) CaseDepth++;
          if (T.Is("end") && CaseDepth > 0) CaseDepth--;
          if (T.IsPunct("(")) Depth++;
          if (T.IsPunct(")") && Depth > 0) Depth--;
          PrevTok = T;
        }
        Current.Add(T);
      }
      Result.Add(Current);
      return Result.Where(S => S.Any(T => T.Significant)).ToList();
    }

    /// <summary>
    /// Only the keywords listed here begin a new statement without a ';', so a batch that goes on
    /// into, say, WHILE, BEGIN, PRINT or MERGE without one stays a single statement here, unlike
    /// SQL Server.
    /// </summary>
    static bool StartsStatement(Tok T, string First, Tok PrevTok, bool SeenSet, bool SeenQuery)
    {
      if (T.Kind != Kind.Word || (PrevTok != null && PrevTok.IsPunct(".")))
        return false;
      string P = PrevTok != null && PrevTok.Kind == Kind.Word ? PrevTok.Lower : "";
      switch (T.Lower)
      {
        case "insert": case "truncate": case "declare": case "exec": case "execute": case "create": case "alter": case "else":
          return true;
        case "update":
          return P != "on" && P != "for";
        case "delete":
          return P != "on";
        case "drop":
          return First != "alter";
        case "if":
          return !new[] { "table", "index", "view", "schema", "sequence", "function", "procedure", "type", "domain", "trigger", "not", "exists" }.Contains(P);
        case "select":
          if (P == "union" || P == "all" || P == "except" || P == "intersect" || P == "as" || P == "for")
            return false;
          if ((First == "insert" || First == "with") && !SeenQuery)
            return false;
          return true;
        case "set":
          return !(First == "update" && !SeenSet);
        default:
          return false;
      }
    }

    static bool IsIndexCheck(List<Tok> Sig)
    {
      for (int I = 0; I + 2 < Sig.Count; I++)
        if (Sig[I].Is("sys") && Sig[I + 1].IsPunct(".") && Sig[I + 2].Is("indexes"))
          return true;
      return false;
    }

    static List<Tok> Sig(List<Tok> S) { return S.Where(T => T.Significant).ToList(); }

    // Writes statement I (with the statements an IF owns) to AOut; returns the next index.
    static int Emit(List<List<Tok>> AStatements, int I, List<string> AOut, List<string> ADeclares, bool AProcedural, HashSet<string> ATableVars)
    {
      List<Tok> S = AStatements[I];
      List<Tok> Sg = Sig(S);
      if (Sg[0].Is("if") && I + 1 < AStatements.Count)
      {
        List<Tok> Body = AStatements[I + 1];
        List<Tok> BodySig = Sig(Body);
        // IF NOT EXISTS(select * from sys.indexes where name = 'x') create index x ... → create index if not exists x ...
        Tok Index = BodySig[0].Is("create") ? BodySig.FirstOrDefault(T => T.Is("index")) : null;
        if (IsIndexCheck(Sg) && Index != null)
        {
          int At = Body.IndexOf(Index);
          Body.Insert(At + 1, new Tok(Kind.Word, " if not exists"));
          AOut.Add(Statement(Body, AProcedural, ATableVars));
          return I + 2;
        }
        List<string> Then = new List<string>(), Else = new List<string>();
        int J = Emit(AStatements, I + 1, Then, ADeclares, AProcedural, ATableVars);
        if (J < AStatements.Count && Sig(AStatements[J])[0].Is("else") && Sig(AStatements[J]).Count == 1 && J + 1 < AStatements.Count)
          J = Emit(AStatements, J + 1, Else, ADeclares, AProcedural, ATableVars);
        string Cond = Statement(S.Skip(S.IndexOf(Sg[0]) + 1).ToList(), AProcedural, ATableVars);
        AOut.Add("if " + Cond + " then\n" + string.Join(";\n", Then) + ";\n" +
          (Else.Count > 0 ? "else\n" + string.Join(";\n", Else) + ";\n" : "") + "end if");
        return J;
      }
      if (AProcedural && Sg[0].Is("declare") && !(Sg.Count >= 3 && Sg[2].Is("table")))
      {
        // declare @a int, @b varchar(10) = 'x' → a DO block variable each
        List<Tok> Rest = S.Skip(S.IndexOf(Sg[0]) + 1).ToList();
        foreach (List<Tok> Part in SplitTopLevel(Rest, ","))
        {
          List<Tok> PartSig = Sig(Part);
          string Decl = ScalarName(PartSig[0].Text) + " " + Text(Part.Skip(Part.IndexOf(PartSig[0]) + 1));
          int Eq = Decl.IndexOf('=');
          ADeclares.Add(Eq > 0 ? Decl.Substring(0, Eq) + ":=" + Decl.Substring(Eq + 1) : Decl);
        }
        return I + 1;
      }
      AOut.Add(Statement(S, AProcedural, ATableVars));
      return I + 1;
    }

    static List<List<Tok>> SplitTopLevel(List<Tok> L, string APunct)
    {
      List<List<Tok>> Result = new List<List<Tok>> { new List<Tok>() };
      int Depth = 0;
      foreach (Tok T in L)
      {
        if (T.IsPunct("(")) Depth++;
        if (T.IsPunct(")")) Depth--;
        if (Depth == 0 && T.IsPunct(APunct))
          Result.Add(new List<Tok>());
        else
          Result[Result.Count - 1].Add(T);
      }
      return Result;
    }

    // Rewrites one statement and returns its text.
    static string Statement(List<Tok> S, bool AProcedural, HashSet<string> ATableVars)
    {
      List<Tok> L = new List<Tok>(S);
      List<Tok> Sg = Sig(L);
      if (Sg.Count == 0)
        return "";
      string First = Sg[0].Lower;

      if (AProcedural && First == "select")
        SelectInto(L);
      // variables: table variables become temporary tables, scalars DO block variables
      for (int I = 0; I < L.Count; I++)
        if (L[I].Kind == Kind.Var && !L[I].Text.StartsWith("@@"))
        {
          if (ATableVars.Contains(L[I].Text))
            L[I] = new Tok(Kind.Word, TableVarName(L[I].Text));
          else if (AProcedural)
            L[I] = new Tok(Kind.Word, ScalarName(L[I].Text));
        }

      if (First == "declare" && Sg.Count >= 3 && Sg[2].Is("table"))
      {
        // declare @T table (...) → create temp table tv_T (...)
        L[L.IndexOf(Sg[0])] = new Tok(Kind.Word, "create temp table");
        L[L.IndexOf(Sg[2])] = new Tok(Kind.Space, "");
        return Text(L);
      }
      if (AProcedural && First == "set" && Sg.Count > 2 && Sg[2].IsPunct("="))
      {
        // set @v = expr → v := expr
        L[L.IndexOf(Sg[0])] = new Tok(Kind.Space, "");
        L[L.IndexOf(Sg[2])] = new Tok(Kind.Punct, ":=");
        return Text(L);
      }
      if (First == "delete" && Sg.Count > 1 && !Sg[1].Is("from"))
        L.Insert(L.IndexOf(Sg[0]) + 1, new Tok(Kind.Word, " from"));

      if ((First == "exec" || First == "execute") && Sg.Count > 1)
      {
        // execute p a, b → select * from p(a, b)
        int NameEnd = 1;
        while (NameEnd + 1 < Sg.Count && Sg[NameEnd + 1].IsPunct(".")) NameEnd += 2;
        string Name = string.Concat(Sg.Skip(1).Take(NameEnd).Select(T => T.Text));
        string Args = Text(L.Skip(L.IndexOf(Sg[NameEnd]) + 1));
        return "select * from " + Name + "(" + Args + ")";
      }

      if (First == "update")
        UnqualifySet(L);
      if (First == "create" && Sg.Count > 1 && Sg[1].Is("table"))
        for (int I = 0; I < L.Count; I++)
          if (L[I].Is("bit") && (NextIndex(L, I) < 0 || !L[NextIndex(L, I)].IsPunct("(")))
            L[I] = new Tok(Kind.Word, "boolean");

      LikeClasses(L);
      Top(L);
      return Text(L);
    }

    // select @a = x, @b = y from ... → select x, y into a, b from ...
    static void SelectInto(List<Tok> L)
    {
      List<string> Targets = new List<string>();
      int Depth = 0, FromAt = -1;
      for (int I = 0; I < L.Count; I++)
      {
        Tok T = L[I];
        if (T.IsPunct("(")) Depth++;
        if (T.IsPunct(")")) Depth--;
        if (Depth != 0 || !T.Significant) continue;
        if (T.Is("from")) { FromAt = I; break; }
        Tok P = Prev(L, I);
        int N = NextIndex(L, I);
        if (T.Kind == Kind.Var && N >= 0 && L[N].IsPunct("=") && P != null && (P.Is("select") || P.IsPunct(",")))
        {
          Targets.Add(ScalarName(T.Text));
          L[I] = new Tok(Kind.Space, "");
          L[N] = new Tok(Kind.Space, "");
        }
      }
      if (Targets.Count == 0)
        return;
      Tok Into = new Tok(Kind.Word, " into " + string.Join(", ", Targets) + " ");
      if (FromAt >= 0) L.Insert(FromAt, Into); else L.Add(Into);
    }

    // update t set t.c = ... → update t set c = ... (PostgreSQL takes no qualifier on a SET target)
    static void UnqualifySet(List<Tok> L)
    {
      int Depth = 0;
      bool InSet = false;
      for (int I = 0; I < L.Count; I++)
      {
        Tok T = L[I];
        if (T.IsPunct("(")) Depth++;
        if (T.IsPunct(")")) Depth--;
        if (Depth != 0 || !T.Significant) continue;
        if (T.Is("set")) { InSet = true; continue; }
        if (T.Is("from") || T.Is("where")) InSet = false;
        if (!InSet) continue;
        Tok P = Prev(L, I);
        int Dot = NextIndex(L, I);
        if ((P.Is("set") || P.IsPunct(",")) && Dot >= 0 && L[Dot].IsPunct(".") && (T.Kind == Kind.Word || T.Kind == Kind.QName))
        {
          int Col = NextIndex(L, Dot);
          int Eq = Col >= 0 ? NextIndex(L, Col) : -1;
          if (Eq >= 0 && L[Eq].IsPunct("="))
          {
            L[I] = new Tok(Kind.Space, "");
            L[Dot] = new Tok(Kind.Space, "");
          }
        }
      }
    }

    // x LIKE '..[12]..' → x SIMILAR TO '..[12]..' (LIKE in PostgreSQL has no character classes)
    static void LikeClasses(List<Tok> L)
    {
      for (int I = 0; I < L.Count; I++)
      {
        if (!L[I].Is("like"))
          continue;
        int N = NextIndex(L, I);
        if (N < 0 || L[N].Kind != Kind.Str || L[N].Text.IndexOf('[') < 0)
          continue;
        StringBuilder Pattern = new StringBuilder();
        foreach (char C in L[N].Text)
        {
          if ("|*+?{}()\\".IndexOf(C) >= 0) Pattern.Append('\\');
          Pattern.Append(C);
        }
        L[I] = new Tok(Kind.Word, "similar to");
        L[N] = new Tok(Kind.Str, Pattern.ToString());
      }
    }

    // select [distinct] top n ... → select [distinct] ... limit n, placed at the end of the same query level
    static void Top(List<Tok> L)
    {
      while (true)
      {
        int At = -1;
        for (int I = 0; I < L.Count && At < 0; I++)
        {
          if (!L[I].Is("top")) continue;
          Tok P = Prev(L, I);
          if (P != null && (P.Is("select") || P.Is("distinct") || P.Is("all")) && NextIndex(L, I) >= 0)
            At = I;
        }
        if (At < 0)
          return;
        // The count moves to LIMIT as a row count, and a following PERCENT or WITH TIES stays in
        // the text, unlike SQL Server, where TOP n PERCENT returns that share of the rows and WITH
        // TIES adds rows tied on the last ORDER BY value.
        int N = NextIndex(L, At);
        string Count;
        int Last;
        if (L[N].IsPunct("("))
        {
          int Close = N;
          while (Close + 1 < L.Count && !L[Close].IsPunct(")")) Close++;
          Count = Text(L.Skip(N + 1).Take(Close - N - 1));
          Last = Close;
        }
        else
        {
          Count = L[N].Text;
          Last = N;
        }
        for (int I = At; I <= Last; I++)
          L[I] = new Tok(Kind.Space, I == At ? " " : "");
        int Depth = 0, End = L.Count;
        for (int I = Last + 1; I < L.Count; I++)
        {
          if (L[I].IsPunct("(")) Depth++;
          if (L[I].IsPunct(")")) { if (Depth == 0) { End = I; break; } Depth--; }
          if (Depth == 0 && (L[I].Is("union") || L[I].Is("except") || L[I].Is("intersect"))) { End = I; break; }
        }
        L.Insert(End, new Tok(Kind.Word, " limit " + Count + " "));
      }
    }
  }
}
