/*
 * Holds the description of a paged, sorted query as plain get/set properties with no logic of
 * their own. It covers the base SQL, the sort fields, the key and visible fields, the page size
 * and number, a free-form extra condition string, and a list of structured conditions. TermDefine
 * describes one condition: a column, an operator and a value, optional bracket strings, and an
 * And/Or logic value. Alias enum members let either naming resolve to the same value.
 */
using System;

namespace P.Data
{
  [Serializable]
  public class PageDataInfo
  {
    /// <summary>
    /// ASC and DESC are 0 and 1. Asc and Desc share those values, so Asc == ASC is true and a
    /// switch cannot list both as separate cases.
    /// </summary>
    public enum SortType
    {
      ASC,
      DESC,
      // The names page 074 (记录列表) uses for the same two: aliases
      Asc = ASC, Desc = DESC
    }

    /// <summary>
    /// This is a struct, so copying an element of SortFields into a local and editing it leaves the
    /// array unchanged.
    /// </summary>
    public struct SortFieldDef
    {
      public String FieldName;
      public SortType SortType;
    }

    private Boolean FAllowPage;
    private String FSQL;
    private SortFieldDef[] FSortFields;
    private String[] FKeyFields;
    private String FVisibleFields;
    private Int32 FPageSize;
    private Int32 FPageNumber;
    private String FAddonsTerm;
    private TermDefine[] FTerms;

    /// <summary>
    /// Leaves every field at its default: strings and arrays null, AllowPage false, and PageSize
    /// and PageNumber zero.
    /// </summary>
    public PageDataInfo()
    {
    }

    public String SQL
    {
      get
      {
        return FSQL;
      }
      set
      {
        FSQL = value;
      }
    }

    /// <summary>
    /// The getter returns the stored array itself rather than a copy, so element changes made
    /// through it are seen by every holder; KeyFields and Terms behave the same way.
    /// </summary>
    public SortFieldDef[] SortFields
    {
      get
      {
        return FSortFields;
      }
      set
      {
        FSortFields = value;
      }
    }

    public String VisibleFields
    {
      get
      {
        return FVisibleFields;
      }
      set
      {
        FVisibleFields = value;
      }
    }

    public Int32 PageSize
    {
      get
      {
        return FPageSize;
      }
      set
      {
        FPageSize = value;
      }
    }

    public Int32 PageNumber
    {
      get
      {
        return FPageNumber;
      }
      set
      {
        FPageNumber = value;
      }
    }

    public String[] KeyFields
    {
      get
      {
        return FKeyFields;
      }
      set
      {
        FKeyFields = value;
      }
    }

    public Boolean AllowPage
    {
      get
      {
        return FAllowPage;
      }
      set
      {
        FAllowPage = value;
      }
    }

    public String AddonsTerm
    {
      get
      {
        return FAddonsTerm;
      }
      set
      {
        FAddonsTerm = value;
      }
    }

    public TermDefine[] Terms
    {
      get
      {
        return FTerms;
      }
      set
      {
        FTerms = value;
      }
    }
  }

  [Serializable]
  public class TermDefine
  {
    /// <summary>
    /// Equ through IsNotNull take the values 0 to 16 in declaration order. The aliases reuse those
    /// values, so Enum.Parse of either name yields the same member.
    /// </summary>
    public enum OperatorType
    {
      Equ, //等于
      NotEqu, //不等于
      Biggish, //大于
      BiggishEqu, //大于等于
      Less, //小于
      LessEqu, //小于等于
      StartWith, //以某开始
      NotStartWith, //不以某开始
      EndWith, //以某结束
      NotEndWith, //不以某结束
      Include, //包含某值
      AllInclude, //全部部分值
      NotInclude, //不包含某值
      In, //包含在几个值里面
      NotIn, //不包含在某几个值里面
      IsNull, //为空
      IsNotNull, //不为空
      // The names page 074 (记录列表) uses for the same operators, matched by its labels: aliases
      EQUAL = Equ, NOT_EQUAL = NotEqu, GREAT = Biggish, GREAT_EQUAL = BiggishEqu, LESS = Less, LESS_EQUAL = LessEqu,
      PreFix = StartWith, NotPreFix = NotStartWith, PostFix = EndWith, NotPostFix = NotEndWith,
      IncludeAll = AllInclude, NoInclude = NotInclude, InList = In, InMotList = NotIn
    }

    /// <summary>
    /// And is 0, so a new TermDefine starts with Logic set to And and Operator set to Equ.
    /// </summary>
    public enum LogicType
    {
      And,
      Or
    }

    /// <summary>
    /// Brackets are free strings rather than counts, so one term can carry several bracket
    /// characters or none.
    /// </summary>
    private String FLeftBracket;
    private String FColumnName;
    private String FValue;
    private OperatorType FOperator;
    private String FRightBracket;
    private LogicType FLogic;

    public String LeftBracket
    {
      get
      {
        return this.FLeftBracket;
      }
      set
      {
        this.FLeftBracket = value;
      }
    }

    public String ColumnName
    {
      get
      {
        return this.FColumnName;
      }
      set
      {
        this.FColumnName = value;
      }
    }

    public String Value
    {
      get
      {
        return this.FValue;
      }
      set
      {
        this.FValue = value;
      }
    }

    public OperatorType Operator
    {
      get
      {
        return this.FOperator;
      }
      set
      {
        this.FOperator = value;
      }
    }

    public String RightBracket
    {
      get
      {
        return this.FRightBracket;
      }
      set
      {
        this.FRightBracket = value;
      }
    }

    public LogicType Logic
    {
      get
      {
        return this.FLogic;
      }
      set
      {
        this.FLogic = value;
      }
    }
  }
}
