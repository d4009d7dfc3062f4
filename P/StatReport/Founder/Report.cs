/*
 * Turns a report definition, made of a header title tree and a fixed-column count, and a DataTable
 * into typesetting markup text split across pages. Export first picks the smallest page count that
 * still gives rows at least the minimum height under the header. It then chooses either a
 * facing-page layout, where a left and a right page each carry part of the columns, or a band
 * layout, where the fixed columns repeat beside each band of the remaining columns. Each page
 * method renders its header with ConvertTable, which walks the header Table cell by cell and
 * recurses into child tables through ConvertCell, and then writes the data rows formatted per
 * column. The definition can be copied from another report or saved to and loaded from an XML
 * string.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using P.StatReport.Data;
using P.StatReport;

namespace P.StatReport.Founder
{
  public class Report : IReport 
  {
    /// <summary>
    /// Every page method reads rows by index. Its column indexes are expected to line up with
    /// Title.Columns, which is the shape TestData builds.
    /// </summary>
    private DataTable FDataSource;
    
    /// <summary>
    /// Header definition. Its Columns supply the widths, alignments and display formats used for
    /// the data rows, and its RenderContents produces the header tables.
    /// </summary>
    private Title FTitle = new Title();
    /// <summary>
    /// Number of leading columns repeated at the left of every page in the band layout. Convert先列后行
    /// throws when their widths add up to the page width or more.
    /// </summary>
    private int FFixColumn = 2;
    /// <summary>
    /// Header table cached by ReBuild; it is null while the title has no nodes.
    /// </summary>
    private Table FTable = null;
    private string FName = string.Empty;
    ///<summary>
    /// 左上角文本
    /// </summary>
    private string FTopLeftString = string.Empty;
    ///<summary>
    /// 右上角文本
    /// </summary>
    private string FTopRightString = string.Empty;
  

    ///<summary>
    /// 统计页宽
    /// </summary>
    private double FPageWidth=170;
    ///<summary>
    /// 统计页高
    /// </summary>
    private double FPageHeight=252;
    /// <summary>
    /// 统计报表标题高度
    /// </summary>
    private double FTitleHeight = 15;
    /// <summary>
    /// 左上角文本高度
    /// </summary>
    private double FTopLabelHeight = 5;
    /// <summary>
    /// 行最小高度
    /// </summary>
    private double FMinRowHeight = 5;

    public Report()
    {
    }
    ///<summary>
    /// 左上角文本
    /// </summary>
    public string TopLeftString
    {
      get{return FTopLeftString;}
      set{FTopLeftString=value;}
    }
    ///<summary>
    /// 右上角文本
    /// </summary>
    public string TopRightString
    {
      get{return FTopRightString;}
      set{FTopRightString=value;}
    }

    public string Name
    {
      get{return FName;} 
      set{FName=value;} 
    }

    /// <summary>
    /// Rebuilds the cached header table from the title nodes. The designer calls this after editing
    /// and then assigns TestData as the data source.
    /// </summary>
    public void ReBuild()
    {
      if (Title.TitleNodes.Count==0)
        FTable = null;
      else
      {
        FTable = Title.RenderContents();
      }
    }

    public DataTable DataSource
    {
      get 
      {
        return FDataSource;
      }
      set 
      {
        FDataSource=value;
      }
    }

    /// <summary>
    /// Builds a new placeholder on each read: one string column per title column, named "name" plus
    /// that column's ColumnIndex, and one empty row. Because its column count matches
    /// Title.Columns, the page methods can index it the same way as real data.
    /// </summary>
    public DataTable TestData
    {
      get
      {
        DataTable tp_Result = new DataTable();
        foreach(Column tp_Column in Title.Columns)
        {
          tp_Result.Columns.Add("name"+tp_Column.ColumnIndex.ToString(),typeof(string));
        }
        tp_Result.Rows.Add(tp_Result.NewRow());
        return tp_Result;
      }
    }

    public int FixColumn
    {
      get{ return FFixColumn;} 
      set{ FFixColumn=value;} 
    }
    public Title Title 
    {
      get{ return FTitle;} 
    }

    
    /// <summary>
    /// Replaces the two-character sequence backslash-n (a verbatim string, not a newline) with the
    /// private-use character U+E003, and each ideographic space with '〓'. Used for titles, corner
    /// texts and header cell text; data values go through ConvertDataStringToFounder, which makes
    /// the same replacements.
    /// </summary>
    private string ConvertText(string AStr)
    {
      return AStr.Replace(@"\n","\uE003").Replace("　","〓");
    }
    /// <summary>
    /// Emits one header cell indented by ALevel tabs. It writes an opening '[BG(][BH...]' token
    /// whose options depend on which borders the cell lacks, then either its child table on
    /// separate lines (converted one level deeper) or its converted text, then a closing token that
    /// also records a missing bottom border.
    /// </summary>
    private string ConvertCell(TableCell ACell,int ALevel)
    {
      StringBuilder tp_Result = new StringBuilder();
      string tp_BlankPrifix = string.Empty;
      for (int i=0;i<ALevel;i++)
      {
        tp_BlankPrifix+="\t";
      }

      tp_Result.Append(tp_BlankPrifix);
      if (true)
      {
        tp_Result.Append("[BG(][BH");
        //如果上面有线
        if (!ACell.BorderTop)
          tp_Result.Append("DW");
        tp_Result.Append("G,");
        //如果左边有线
        if (!ACell.BorderLeft)
          tp_Result.Append("W");
        tp_Result.Append("K");
        //如果右边有线
        if (!ACell.BorderRight)
          tp_Result.Append("W");

        tp_Result.Append("]");
        //如果有子表
        if (ACell.ChildTable != null)
        {
          tp_Result.Append("\n");
          tp_Result.Append(ConvertTable(ACell.ChildTable,  ALevel+ 1));
          tp_Result.Append("\n");
          tp_Result.Append( tp_BlankPrifix );
          tp_Result.Append("[BG)");
        }
        else 
        {
          tp_Result.Append (ConvertText( ACell.Text));
          tp_Result.Append("[BG)");
        }
        //如果下面有线
        if (!ACell.BorderBottom)
          tp_Result.Append("W");        
        tp_Result.Append("]");
      }
      return tp_Result.ToString();
    }
    /// <summary>
    /// For a merged cell, sums the widths of the ColumnSpan cells starting at this cell's position
    /// in the same row of its table. For example, a cell spanning two columns of widths 20 and 25
    /// yields 45.
    /// </summary>
    private double GetCellWidth(TableCell ACell)
    {
      double tp_Result=0;

      if (ACell.ColumnSpan==1)
        tp_Result=ACell.Width;
      else
      {
        for(int i=0;i<ACell.ColumnSpan;i++)
        {
          tp_Result+=ACell.Table[ACell.RowIndex,ACell.ColumnIndex+i].Width;
        }
      }
      return tp_Result;
    }
    /// <summary>
    /// 把表转换为方正排版的代码
    /// </summary>
    private string ConvertTable(Table ATable,int ALevel)
    {
      // Each row is written as a spec line followed by the cells themselves. The spec line holds
      // the indent, the row height, one ',WK<width>mm' per visited cell and 'W]' after the last.
      // Rows are indented one tab deeper than ALevel; the wrapping '[BG(]' and '[BG)W]' lines are
      // indented ALevel tabs.
      StringBuilder tp_Result=new StringBuilder();
      StringBuilder tp_RowTitleCode=new StringBuilder();
      StringBuilder tp_RowCode=new StringBuilder();
      StringBuilder tp_BlankPrifix=new StringBuilder();
      StringBuilder tp_BlankPrifix2=new StringBuilder();
      for (int i=0;i<ALevel;i++)
      {
        tp_BlankPrifix.Append("\t");
      }
      tp_BlankPrifix2.Append(tp_BlankPrifix);
      tp_BlankPrifix.Append("\t");
      for (int tp_FounderRow=0;tp_FounderRow<ATable.RowCount;tp_FounderRow++)
      {
        tp_RowTitleCode.Remove(0,tp_RowTitleCode.Length);
        tp_RowTitleCode.Append(tp_BlankPrifix);
        //方正的行高是参考上面左数第一个栏的线开始算的
        tp_RowTitleCode.Append ("[BHDWG");
        tp_RowTitleCode.Append(ATable.RowHeights[tp_FounderRow].ToString());
        tp_RowTitleCode.Append("mm");

        tp_RowCode.Remove(0,tp_RowCode.Length);
        // Steps by the current cell's ColumnSpan, so a merged cell is visited once and the cells
        // it covers are skipped. GetCellWidth then supplies the merged width.
        for (int tp_FounderColumn=0;tp_FounderColumn<ATable.ColumnCount;
               tp_FounderColumn+=ATable[tp_FounderRow,tp_FounderColumn].ColumnSpan)
        {
          // The first cell of a row is written without a separator. Each later cell is preceded by
          // an indented '[]' line.
          if (tp_RowCode.Length == 0)
            tp_RowCode.Append(ConvertCell(ATable[tp_FounderRow,tp_FounderColumn],ALevel+2));
          else
          {
            //方正的表栏是参考左边的线算起的，资料定义是参考两个线的中线算起，应该删除：,WHW
            //方正的表栏总数应该包括各线栏
            tp_RowCode.Append("\n");
            tp_RowCode.Append(tp_BlankPrifix);
            tp_RowCode.Append("\t[]\n");
            tp_RowCode.Append(ConvertCell(ATable[tp_FounderRow,tp_FounderColumn],ALevel+2));
          }
          tp_RowTitleCode.Append(",WK");
          tp_RowTitleCode.Append (GetCellWidth(ATable[tp_FounderRow,tp_FounderColumn]).ToString());
          tp_RowTitleCode.Append("mm");
          // True for the cell whose span reaches the last column; that cell closes the spec line
          // with 'W]'.
          if(tp_FounderColumn+ATable[tp_FounderRow,tp_FounderColumn].ColumnSpan>=ATable.ColumnCount)
            tp_RowTitleCode.Append("W]");
        }

        tp_Result.Append("\n");
        tp_Result.Append(tp_RowTitleCode);
        tp_Result.Append("\n");
        tp_Result.Append(tp_RowCode);
      }
      StringBuilder L_AfterProcessResult=new StringBuilder();
      L_AfterProcessResult.Append(tp_BlankPrifix2);
      L_AfterProcessResult.Append("[BG(]");
      L_AfterProcessResult.Append(tp_Result);
      L_AfterProcessResult.Append("\n");
      L_AfterProcessResult.Append(tp_BlankPrifix2);
      L_AfterProcessResult.Append("[BG)W]");
      tp_Result.Length=0;
      tp_Result.Append(L_AfterProcessResult);

      // At the top level the wrapper is rewritten. The first 12 characters ('[BG(]', newline, tab,
      // '[BHDW') become '[BG(]', newline, tab, '[BHDF2'. The final 6 characters '[BG)W]' are
      // dropped, leaving the group open and the text ending in a newline. The page methods then
      // append data rows into this same group and close it with '[BG)F2]'. This relies on the
      // table having at least one row, so that the first row's spec line directly follows the
      // opening.
      if (ALevel==0)
      {
        tp_Result.Length=0;
        tp_Result.Append("[BG(]\n\t"+"[BH"+"DF2");
        tp_Result.Append(L_AfterProcessResult.ToString().Substring(12,L_AfterProcessResult.Length-12-6));
      }

      return tp_Result.ToString();
    }
    /// <summary>
    /// Formats the value with OftenFunction.ToString using the column's DisplayFormat, then makes
    /// the same replacements as ConvertText.
    /// </summary>
    private string ConvertDataStringToFounder(object AStr,string AFormat)
    {
      string tp_Result=OftenFunction.ToString(AStr,AFormat);
      return tp_Result.Replace(@"\n","\uE003").Replace("　","〓");
    }
   
    /// <summary>
    /// Finds the smallest page count at which every page's rows still get at least FMinRowHeight,
    /// stopping once a page holds at most one row.
    /// For example, with 100 rows and 200 mm free below the header: 1 page gives 2 mm and 2 pages
    /// give 4 mm. At 3 pages, 33 rows rise to 34 because of the remainder, giving 5.88 mm, so the
    /// loop stops at 3.
    /// </summary>
    public string Export()
    {
      string tp_result=string.Empty;
      int l_PageCount=1;
      int l_RowPerPageCount;
    
      while (true)
      {
        l_RowPerPageCount=DataSource.Rows.Count / l_PageCount;
        if (DataSource.Rows.Count % l_PageCount!=0)
          l_RowPerPageCount++;
        // The free height subtracts the title, the top label and the full header height. A page
        // holding a single row is accepted even if its row would be shorter than FMinRowHeight, so
        // the loop ends at the latest when the page count reaches the row count. An empty
        // DataSource stops at one page.
        if (l_RowPerPageCount<=1 || (FPageHeight -FTitleHeight-FTopLabelHeight-Title.Height)/l_RowPerPageCount>=FMinRowHeight)
        {
          break;
        }
        l_PageCount++;
      }
            
      //看看还有几列,是不是可以分成蝴蝶页
      double tp_TotalWidth=0;
      for (int tp_Loop=0;tp_Loop<Title.Columns.Count;tp_Loop++)
      {
        tp_TotalWidth+=Title.Columns[tp_Loop].Width;
      }
      double tp_LeftWidth=0;
      // Adds leading columns while the running width stays within FPageWidth. For example, widths
      // 60, 60 and 60 on a 170 mm page give 120.
      for (int tp_Loop=0;tp_Loop<Title.Columns.Count && tp_LeftWidth+Title.Columns[tp_Loop].Width<=FPageWidth;tp_Loop++)
      {
        tp_LeftWidth+=Title.Columns[tp_Loop].Width;
      }
      // A facing-page pair is used only when the columns are wider than one page but fit in two,
      // with the columns past the split fitting on the right page. Anything else goes to the
      // column-band layout.
      if (tp_TotalWidth>FPageWidth && tp_TotalWidth<=FPageWidth*2 && tp_TotalWidth-tp_LeftWidth<=FPageWidth)
      {
        tp_result=Convert蝴蝶页(l_PageCount);
      }
      else
      {
        tp_result=Convert先列后行(l_PageCount);
      }
      return tp_result;
    }
    /// <summary>
    /// Pages are produced band by band. For each band of non-fixed columns, the rows are spread
    /// over iPageCount pages, and every page repeats the fixed columns beside that band. Pages are
    /// separated by '\n[LM]\n', and the final Substring strips the six characters of the last
    /// separator.
    /// </summary>
    private string Convert先列后行(int iPageCount)
    {
      StringBuilder tp_result=new StringBuilder();
      //计算固定列的宽度
      double l_FixColumnWidth = 0;
      for (int j=0;j<FixColumn;j++)
        l_FixColumnWidth+=Title.Columns[j].Width;
      if (l_FixColumnWidth>=FPageWidth)
        throw new Exception("固定列的宽度不能大于页的宽度");
      double l_CouldPrintWidth=FPageWidth-l_FixColumnWidth;

      //计算续页，先列后行的顺序
      // When every column is fixed, one band holding no column prints the fixed columns alone.
      int x=0;//绝对的列序号
      for (int tp_ColumnLoop=FixColumn;tp_ColumnLoop<Title.Columns.Count || x==0;)
      {
        double tp_CurrentWidth=0;
        // Starts at the band's first column, so a column wider than the free width, which breaks
        // the inner loop at once, still forms a band of its own and the outer loop advances. When
        // every column is fixed, this value is Count-1, one less than the start, which the page
        // method treats as no band.
        int tp_CurrentEndColumnIndex=System.Math.Min(tp_ColumnLoop,Title.Columns.Count-1);
        for (int k=tp_ColumnLoop;k<Title.Columns.Count;k++)
        {
          tp_CurrentWidth+=Title.Columns[k].Width;
          if (tp_CurrentWidth>l_CouldPrintWidth)
            break;
          tp_CurrentEndColumnIndex =k;
        }

        //那么要冲行开始打印
        double l_RowCountPerPage=(1.0*DataSource.Rows.Count) / iPageCount;
        int l_StartRowIndex=0;
        for (int tp_PageLoop=0;tp_PageLoop<iPageCount;tp_PageLoop++)
        {
          // Each page's row count is the running target (page+1)×average, rounded to even, minus
          // the rows already placed. For example, 10 rows on 3 pages give 3, 4 and 3 rows (targets
          // 3.33, 6.67 and 10).
          int l_CurrentPageRowCount = (int) System.Math.Round((-l_StartRowIndex+(tp_PageLoop+1) * l_RowCountPerPage),0,MidpointRounding.ToEven);
          // Page numbers continue across bands: band x uses indexes from x×iPageCount on. As a
          // result, only the very first page gets the plain title from GetPageTitle.
          tp_result.Append (
                            Convert先列后行页(tp_PageLoop+x*iPageCount,
                                              l_StartRowIndex,
                                              l_StartRowIndex+l_CurrentPageRowCount,
                                              tp_ColumnLoop,
                                              tp_CurrentEndColumnIndex)
                            );
          tp_result.Append("\n[LM]\n");
          l_StartRowIndex+=l_CurrentPageRowCount;
        }
        tp_ColumnLoop=tp_CurrentEndColumnIndex+1;
        x++;
      }
      return tp_result.ToString().Substring(0,tp_result.Length-6);
    }
    /// <summary>
    /// Builds one page: a title line, a line with the corner texts, the header for the fixed
    /// columns plus the band, then the rows from iStartRowIndex up to but not including
    /// iEndRowIndex. Data positions below FixColumn map to the fixed columns, and later positions
    /// map to iStartColumnIndex onward. For example, FixColumn 2 and a band of columns 5–7 map
    /// positions 2, 3 and 4 to columns 5, 6 and 7.
    /// </summary>
    private StringBuilder Convert先列后行页(int iPageIndex,
                                            int iStartRowIndex,
                                            int iEndRowIndex,
                                            int iStartColumnIndex,
                                            int iEndColumnIndex)
    {
      
      string tp_LeftPageTitle = GetPageTitle(iPageIndex);

      

      // The outer header table has two borderless cells, each sized to its child table, so only
      // the child tables draw lines; a band of no column leaves the fixed columns' cell alone.
      Table tp_TitleTable= new Table();
      tp_TitleTable.RowCount=1;
      tp_TitleTable.ColumnCount=iEndColumnIndex<iStartColumnIndex ? 1 : 2;
      tp_TitleTable.Cells[0].ChildTable = Title.RenderContents(0,FixColumn-1);
      tp_TitleTable.Cells[0].BorderBottom=false;
      tp_TitleTable.Cells[0].BorderLeft=false;
      tp_TitleTable.Cells[0].BorderRight=false;
      tp_TitleTable.Cells[0].BorderTop=false;
      tp_TitleTable.Cells[0].Width = tp_TitleTable.Cells[0].ChildTable.Width;
      tp_TitleTable.Cells[0].Height =tp_TitleTable.Cells[0].ChildTable.Height;

      if (tp_TitleTable.ColumnCount==2)
      {
        tp_TitleTable.Cells[1].ChildTable = Title.RenderContents(iStartColumnIndex,iEndColumnIndex);
        tp_TitleTable.Cells[1].Width = tp_TitleTable.Cells[1].ChildTable.Width;
        tp_TitleTable.Cells[1].Height =tp_TitleTable.Cells[1].ChildTable.Height;
        tp_TitleTable.Cells[1].BorderBottom=false;
        tp_TitleTable.Cells[1].BorderLeft=false;
        tp_TitleTable.Cells[1].BorderRight=false;
        tp_TitleTable.Cells[1].BorderTop=false;
      }
      
      // The outer table's Height is read after RootAdjust, and the data row height below is based
      // on it.
      tp_TitleTable.RootAdjust();

      // Free height shared by the page's rows, rounded to 0.01 mm. For example, 100 mm free over 3
      // rows gives 33.33.
      double l_DataRowHeight = System.Math.Round((FPageHeight-FTitleHeight-FTopLabelHeight -tp_TitleTable.Height)/(iEndRowIndex-iStartRowIndex),2);

      StringBuilder tp_Data=new StringBuilder();
      tp_Data.Append ("[BG(]\n[BHDWG");
      tp_Data.Append(FTitleHeight.ToString());
      tp_Data.Append ("mm,WKW][HT3][HJ0]");
      tp_Data.Append(tp_LeftPageTitle);
      tp_Data.Append ("[HT]\n");
      tp_Data.Append ("[BHDWG");
      tp_Data.Append(FTopLabelHeight.ToString());
      tp_Data.Append("mm,WKZQW]");
      if (TopLeftString!=string.Empty)
        tp_Data.Append(ConvertText(TopLeftString));
      if (TopRightString!=string.Empty)
      {
        tp_Data.Append("[JY,1]");
        tp_Data.Append(ConvertText(TopRightString));
      }
      tp_Data.Append("\n[BG)W]\n[HJ][HT]\n");
        
      tp_Data.Append("[HT5”SS]\n[HJ*9]\n");
      tp_Data.Append(ConvertTable(tp_TitleTable,0));
          
      for (int tp_Founderrow=iStartRowIndex;tp_Founderrow<iEndRowIndex;tp_Founderrow++)
      {
        DataRow tp_CurrentRow=DataSource.Rows[tp_Founderrow];
        // Only the first data row carries the full spec with row height, column widths, alignments
        // and the closing 'W'. Later rows use a bare '[BH]', except the last row.
        if (tp_Founderrow == iStartRowIndex)
        {
          tp_Data.Append ("\n[BHDWG");
          tp_Data.Append(l_DataRowHeight.ToString());
          tp_Data.Append("mm");
          //写首行的样式
          for (int f=0;f  <FixColumn+ (iEndColumnIndex-iStartColumnIndex+1);f++)
          {
            int l_CurrentColumnIndex = f;
            if (f>=FixColumn)
              l_CurrentColumnIndex = f-FixColumn+iStartColumnIndex;
            if (f>0 && f <=FixColumn)
            {
              tp_Data.Append(",K");
              tp_Data.Append(Title.Columns[l_CurrentColumnIndex].Width.ToString());
              tp_Data.Append("mm");
            }
            else
            {
              tp_Data.Append (",WK");
              tp_Data.Append(Title.Columns[l_CurrentColumnIndex].Width.ToString());
              tp_Data.Append("mm");
            }
            // NotSet picks 'YQ', the same token as Right, for decimal, double and int data
            // columns, and 'ZQ', the same token as Left, for all other types. Any other Align
            // value adds no alignment token. The data column is looked up by the same index as the
            // title column.
            switch (Title.Columns[l_CurrentColumnIndex].Align)
            {
              case HorizontalAlign.NotSet:
                if (DataSource.Columns[l_CurrentColumnIndex].DataType==typeof(decimal)
                  ||DataSource.Columns[l_CurrentColumnIndex].DataType==typeof(double)
                  ||DataSource.Columns[l_CurrentColumnIndex].DataType==typeof(Double)
                  ||DataSource.Columns[l_CurrentColumnIndex].DataType==typeof(int))
                  tp_Data.Append("YQ");
                else
                  tp_Data.Append("ZQ");
                break;
              case HorizontalAlign.Left:
                tp_Data.Append("ZQ");
                break;
              case HorizontalAlign.Right:
                tp_Data.Append("YQ");
                break;
            }
            if (f==FixColumn+ (iEndColumnIndex-iStartColumnIndex+1)-1)
            {
              tp_Data.Append("W");
            }
          }
          tp_Data.Append("]");
        }
        else if (tp_Founderrow == iEndRowIndex-1)
        {
          // The last row takes the height left over after the other rows, so rounding errors do
          // not add up. With 100 mm and 3 rows of 33.33, it gets round(100 − 66.66, 2) = 33.34. A
          // page with only one row goes through the first-row branch instead.
          tp_Data.Append ("\n[BHG");//跟下划线的距离
          tp_Data.Append(System.Math.Round(FPageHeight -FTitleHeight-FTopLabelHeight -tp_TitleTable.Height - l_DataRowHeight*(iEndRowIndex-iStartRowIndex-1) ,2).ToString());
          tp_Data.Append("mm]");
        }
        else tp_Data.Append ("\n[BH]");

        for (int tp_DataLoop=0;tp_DataLoop< FixColumn+ (iEndColumnIndex-iStartColumnIndex+1);tp_DataLoop++)
        {
          int l_CurrentColumnIndex = tp_DataLoop;
          if (tp_DataLoop>=FixColumn)
            l_CurrentColumnIndex = tp_DataLoop-FixColumn+iStartColumnIndex;
          // Values are separated by '[]', with none before the first value.
          if (tp_DataLoop == 0)
            tp_Data.Append(ConvertDataStringToFounder(tp_CurrentRow[l_CurrentColumnIndex],Title.Columns[l_CurrentColumnIndex].DisplayFormat));
          else
          {
            tp_Data.Append("[]");
            tp_Data.Append(ConvertDataStringToFounder(tp_CurrentRow[l_CurrentColumnIndex],Title.Columns[l_CurrentColumnIndex].DisplayFormat));
          }
        }
      }
      // Closes the group that ConvertTable leaves open at level 0.
      tp_Data.Append ("\n[BG)F2]");
      return tp_Data;
    }
    

    /// <summary>
    /// tp_SplitColumnIndex ends as the last column whose running width still fits within
    /// FPageWidth. For example, widths 60, 60 and 60 on 170 mm overflow at column 2, so the left
    /// page gets columns 0–1 and the right page gets column 2. Export calls this only when the
    /// total width exceeds the page width, so the break is always reached. Each row range is
    /// written as a left page then a right page, with separators between pages but none after the
    /// last.
    /// </summary>
    private string Convert蝴蝶页(int iPageCount)
    {
      StringBuilder tp_result=new StringBuilder();
      int tp_SplitColumnIndex=0;
      double tp_Width=0;
      for (int tp_FounderColumn=0;tp_FounderColumn<Title.Columns.Count;tp_FounderColumn++)
      {
        tp_Width+=Title.Columns[tp_FounderColumn].Width;
        if (tp_Width>FPageWidth)
        {
          tp_SplitColumnIndex=tp_FounderColumn-1;
          break;
        }
      }
      
      double l_RowCountPerPage=(1.0*DataSource.Rows.Count) / iPageCount;
      int l_StartRowIndex=0;
      for (int tp_PageLoop=0;tp_PageLoop<iPageCount;tp_PageLoop++)
      {
        int l_CurrentPageRowCount = (int) System.Math.Round((-l_StartRowIndex+(tp_PageLoop+1) * l_RowCountPerPage),0,MidpointRounding.ToEven);
        tp_result.Append (Convert蝴蝶左页(tp_PageLoop,l_StartRowIndex,l_StartRowIndex+l_CurrentPageRowCount,tp_SplitColumnIndex));
        //每个都分页，最后一个不用分页
        tp_result.Append("\n[LM]\n");
        tp_result.Append (Convert蝴蝶右页(tp_PageLoop,l_StartRowIndex,l_StartRowIndex+l_CurrentPageRowCount,tp_SplitColumnIndex));
        if (tp_PageLoop != iPageCount-1)
          tp_result.Append("\n[LM]\n");
        l_StartRowIndex+=l_CurrentPageRowCount;
      }
      return tp_result.ToString();
    }
    private string GetPageTitle(int iPageIndex)
    {
      if (iPageIndex ==0)
        return ConvertText(Name);
      else
        return ConvertText(Name+" 续表"+iPageIndex.ToString());
    }
    private StringBuilder Convert蝴蝶右页(int iPageIndex,
                                          int iStartRowIndex,
                                          int iEndRowIndex,
                                          int iSplitColumnIndex)
    {
      
      string tp_RightPageTitle = GetPageTitle(iPageIndex);
      // The title is split across the two pages. The left page uses a count of round(length/2),
      // rounded to even, and the right page uses the remaining length. For example, 5 characters
      // give 2 and 3, and 7 give 4 and 3.
      int l_TempPos = (int) System.Math.Round(1.0*tp_RightPageTitle.Length/2,0,MidpointRounding.ToEven);
      tp_RightPageTitle = StringFunction.Right(tp_RightPageTitle,tp_RightPageTitle.Length -l_TempPos);

      // Header for the columns after the split through the last column. The data rows below use
      // the same range, with absolute column indexes into both Title.Columns and the data row.
      Table tp_TitleTable = Title.RenderContents(iSplitColumnIndex+1,Title.Columns.Count-1);

      double tp_DataRowHeight=System.Math.Round( ( FPageHeight -FTitleHeight-FTopLabelHeight -tp_TitleTable.Height )/ (iEndRowIndex-iStartRowIndex),2);

      StringBuilder tp_Data=new StringBuilder();
      tp_Data.Append ("[BG(]\n[BHDWG");
      tp_Data.Append(FTitleHeight.ToString());
      tp_Data.Append ("mm,WKZQW][HT3][HJ0]");
      tp_Data.Append(tp_RightPageTitle);
      tp_Data.Append ("[HT]\n");
      tp_Data.Append ("[BHDWG");
      tp_Data.Append(FTopLabelHeight.ToString());
      tp_Data.Append("mm,WKZQW]");
      // Only the right corner text appears on the right page; the left page shows only the left
      // corner text.
      if (TopRightString!=string.Empty)
      {
        tp_Data.Append("[JY,1]");
        tp_Data.Append(ConvertText(TopRightString));
      }
      tp_Data.Append("\n[BG)W]\n[HJ][HT]\n");
        
      tp_Data.Append("[HT5”SS]\n[HJ*9]\n");
      tp_Data.Append(ConvertTable(tp_TitleTable,0));
          
      for (int tp_Founderrow=iStartRowIndex;tp_Founderrow<iEndRowIndex;tp_Founderrow++)
      {
        DataRow tp_CurrentRow=DataSource.Rows[tp_Founderrow];
        if (tp_Founderrow == iStartRowIndex)
        {
          tp_Data.Append ("\n[BHDWG");
          tp_Data.Append(tp_DataRowHeight.ToString());
          tp_Data.Append("mm");
          //写首行的样式
          for (int f=iSplitColumnIndex+1;f  <Title.Columns.Count;f++)
          {
            if (f>0 && f <=FixColumn)
            {
              tp_Data.Append(",K");
              tp_Data.Append(Title.Columns[f].Width.ToString());
              tp_Data.Append("mm");
            }
            else
            {
              tp_Data.Append (",WK");
              tp_Data.Append(Title.Columns[f].Width.ToString());
              tp_Data.Append("mm");
            }
            switch (Title.Columns[f].Align)
            {
              case HorizontalAlign.NotSet:
                if (DataSource.Columns[f].DataType==typeof(decimal)
                  ||DataSource.Columns[f].DataType==typeof(double)
                  ||DataSource.Columns[f].DataType==typeof(Double)
                  ||DataSource.Columns[f].DataType==typeof(int))
                  tp_Data.Append("YQ");
                else
                  tp_Data.Append("ZQ");
                break;
              case HorizontalAlign.Left:
                tp_Data.Append("ZQ");
                break;
              case HorizontalAlign.Right:
                tp_Data.Append("YQ");
                break;
            }
            if (f==Title.Columns.Count-1)
            {
              tp_Data.Append("W");
            }
          }
          tp_Data.Append("]");
        }
        else if (tp_Founderrow == iEndRowIndex-1)
        {
          tp_Data.Append ("\n[BHG");//跟下划线的距离
          tp_Data.Append(System.Math.Round(FPageHeight -FTitleHeight-FTopLabelHeight -tp_TitleTable.Height - tp_DataRowHeight*(iEndRowIndex-iStartRowIndex-1) ,2).ToString());
          tp_Data.Append("mm]");
        }
        else tp_Data.Append ("\n[BH]");

        for (int tp_DataLoop=iSplitColumnIndex+1;tp_DataLoop<Title.Columns.Count;tp_DataLoop++)
        {
          if (tp_DataLoop == iSplitColumnIndex+1)
            tp_Data.Append(ConvertDataStringToFounder(tp_CurrentRow[tp_DataLoop],Title.Columns[tp_DataLoop].DisplayFormat));
          else
          {
            tp_Data.Append("[]");
            tp_Data.Append(ConvertDataStringToFounder(tp_CurrentRow[tp_DataLoop],Title.Columns[tp_DataLoop].DisplayFormat));
          }
        }
      }
      tp_Data.Append ("\n[BG)F2]");
      return tp_Data;
    }
    private StringBuilder Convert蝴蝶左页(int iPageIndex,
                                        int iStartRowIndex,
                                        int iEndRowIndex,
                                        int iSplitColumnIndex)
    {
      string tp_LeftPageTitle = GetPageTitle(iPageIndex);
      int l_TempPos = (int) System.Math.Round(1.0*tp_LeftPageTitle.Length/2,0,MidpointRounding.ToEven);
      tp_LeftPageTitle = StringFunction.Left(tp_LeftPageTitle,l_TempPos);

      

      // Covers columns 0 through iSplitColumnIndex. Otherwise it follows the right page step for
      // step, except that its title row spec ends in 'YQW' instead of 'ZQW'.
      Table tp_TitleTable = Title.RenderContents(0,iSplitColumnIndex);
      
      double tp_DataRowHeight=System.Math.Round(( FPageHeight-FTitleHeight-FTopLabelHeight-tp_TitleTable.Height )/( iEndRowIndex-iStartRowIndex)
                                                ,2);
      
      StringBuilder tp_Data=new StringBuilder();
      tp_Data.Append ("[BG(]\n[BHDWG");
      tp_Data.Append(FTitleHeight.ToString());
      tp_Data.Append ("mm,WKYQW][HT3][HJ0]");
      tp_Data.Append(tp_LeftPageTitle);
      tp_Data.Append ("[HT]\n");
      tp_Data.Append ("[BHDWG");
      tp_Data.Append(FTopLabelHeight.ToString());
      tp_Data.Append("mm,WKZQW]");
      if (TopLeftString!=string.Empty)
        tp_Data.Append(ConvertText(TopLeftString));
      tp_Data.Append("\n[BG)W]\n[HJ][HT]\n");
        
      tp_Data.Append("[HT5”SS]\n[HJ*9]\n");
      tp_Data.Append(ConvertTable(tp_TitleTable,0));
      for (int tp_Founderrow=iStartRowIndex;tp_Founderrow<iEndRowIndex;tp_Founderrow++)
      {
        DataRow tp_CurrentRow=DataSource.Rows[tp_Founderrow];
        if (tp_Founderrow == iStartRowIndex)
        {
          tp_Data.Append ("\n[BHDWG");
          tp_Data.Append(tp_DataRowHeight.ToString());
          tp_Data.Append("mm");
          //写首行的样式
          for (int f=0;f  <=iSplitColumnIndex;f++)
          {
            if (f>0 && f <=FixColumn)
            {
              tp_Data.Append(",K");
              tp_Data.Append(Title.Columns[f].Width.ToString());
              tp_Data.Append("mm");
            }
            else
            {
              tp_Data.Append (",WK");
              tp_Data.Append(Title.Columns[f].Width.ToString());
              tp_Data.Append("mm");
            }
            switch (Title.Columns[f].Align)
            {
              case HorizontalAlign.NotSet:
                if (DataSource.Columns[f].DataType==typeof(decimal)
                  ||DataSource.Columns[f].DataType==typeof(double)
                  ||DataSource.Columns[f].DataType==typeof(Double)
                  ||DataSource.Columns[f].DataType==typeof(int))
                  tp_Data.Append("YQ");
                else
                  tp_Data.Append("ZQ");
                break;
              case HorizontalAlign.Left:
                tp_Data.Append("ZQ");
                break;
              case HorizontalAlign.Right:
                tp_Data.Append("YQ");
                break;
            }
            if (f==iSplitColumnIndex)
            {
              tp_Data.Append("W");
            }
          }
          tp_Data.Append("]");
        }
        else if (tp_Founderrow == iEndRowIndex-1)
        {
          tp_Data.Append ("\n[BHG");//跟下划线的距离
          tp_Data.Append(System.Math.Round(FPageHeight -FTitleHeight-FTopLabelHeight -tp_TitleTable.Height - tp_DataRowHeight*(iEndRowIndex-iStartRowIndex-1) ,2).ToString());
          tp_Data.Append("mm]");
        }
        else tp_Data.Append ("\n[BH]");

        for (int tp_DataLoop=0;tp_DataLoop<=iSplitColumnIndex;tp_DataLoop++)
        {
          if (tp_DataLoop == 0)
            tp_Data.Append(ConvertDataStringToFounder(tp_CurrentRow[tp_DataLoop],Title.Columns[tp_DataLoop].DisplayFormat));
          else
          {
            tp_Data.Append("[]");
            tp_Data.Append(ConvertDataStringToFounder(tp_CurrentRow[tp_DataLoop],Title.Columns[tp_DataLoop].DisplayFormat));
          }
        }
      }
      tp_Data.Append ("\n[BG)F2]");
      return tp_Data;
    }
    /// <summary>
    /// Copies only the header definition and FixColumn; the name, corner texts and data stay
    /// unchanged.
    /// </summary>
    public void CopyFrom(IReport AReport)
    {
      Title.CopyFrom(AReport.Title);
      FixColumn = AReport.FixColumn;
    }

    /// <summary>
    /// Copies FixColumn and the title's heights, nodes and columns into a ReportSerializerInterface
    /// and serializes it to an XML string. The name, corner texts, page sizes and data are not
    /// included. SetXMLDefine reads the same shape back.
    /// </summary>
    public string GetXMLDefine()
    {
      System.IO.StringWriter tp_StringWriter=new StringWriter();
      System.Xml.Serialization.XmlSerializer tp_XmlSerializer =
        new System.Xml.Serialization.XmlSerializer (
        typeof(ReportSerializerInterface));
      
      ReportSerializerInterface tp_SerializerInterface = new ReportSerializerInterface();
      tp_SerializerInterface.FixColumn = FixColumn;
      
      tp_SerializerInterface.TitleRowHeightDetail = Title.RowHeightDetail;
      tp_SerializerInterface.TitleHeight = Title.Height;
      tp_SerializerInterface.TitleIncludeHeight = Title.IncludeHeight;
      tp_SerializerInterface.TitleRowHeight = Title.RowHeight;
      tp_SerializerInterface.TitleTitleNodes = Title.TitleNodes;
      tp_SerializerInterface.TitleIncludeNodes = Title.IncludeNodes;
      tp_SerializerInterface.TitleColumns = Title.Columns;
      tp_XmlSerializer.Serialize(tp_StringWriter,tp_SerializerInterface);
      return tp_StringWriter.GetStringBuilder().ToString();
    }
    /// <summary>
    /// Restores the values written by GetXMLDefine. Each title collection is cleared before it is
    /// filled from the deserialized copy.
    /// </summary>
    public void SetXMLDefine(string value)
    {
      System.IO.StringReader tp_StringReader=new StringReader(value);

      System.Xml.Serialization.XmlSerializer tp_XmlSerializer =
        new System.Xml.Serialization.XmlSerializer (
        typeof(ReportSerializerInterface));
      ReportSerializerInterface tp_SerializerInterface = tp_XmlSerializer.Deserialize(tp_StringReader) as ReportSerializerInterface;

      FixColumn = tp_SerializerInterface.FixColumn;
      Title.RowHeightDetail = tp_SerializerInterface.TitleRowHeightDetail;
      Title.Height = tp_SerializerInterface.TitleHeight;
      Title.IncludeHeight = tp_SerializerInterface.TitleIncludeHeight;
      Title.RowHeight = tp_SerializerInterface.TitleRowHeight;
      Title.TitleNodes.Clear();
      Title.TitleNodes.CopyFrom(tp_SerializerInterface.TitleTitleNodes);
      Title.IncludeNodes.Clear();
      Title.IncludeNodes.CopyFrom(tp_SerializerInterface.TitleIncludeNodes);
      Title.Columns.Clear();
      Title.Columns.CopyFrom(tp_SerializerInterface.TitleColumns);
    }
  }
}
