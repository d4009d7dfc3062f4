/*
 * Defines property-only contracts for a bill form. IBillControl binds one control to a named field
 * and its value, with read-only, visibility and error flags. IBillDataList binds a list to a child
 * table's data source.
 */
namespace LormeMex.Public
{
    public interface IBillControl
    {
        string	FieldName
        {
            get;
            set;
        }
        object	FieldValue
        {
            get;
            set;
        }
		bool	ReadOnly
        {
            get;
            set;
        }
		bool	Visible
        {
            get;
            set;
        }
		bool ErrorUI
		{
			get;
			set;
		}
    }

    public interface IBillDataList
    {
        string  ChildTableName
        {
            get;
            set;
        }
        object DataSource
        {
            get;
            set;
        }
        string DataMember
        {
            get;
            set;
        }
		bool	ReadOnly
        {
            get;
            set;
        }
    }

    public enum BillOperateType 
    {
        /// <summary>
        /// Since aliases share these values, ToString on a mode may return any of its aliases.
        /// </summary>
        Add,
        Edit,
        Delete,
        Browse,
        // Other names the pages use for the same four modes: aliases, so a parsed mode compares equal
        bNew = Add, Insert = Add, New = Add, NEW = Add, Append = Add, AddNew = Add, boInsert = Add, scNew = Add,
        bEdit = Edit, Update = Edit, Modify = Edit, boEdit = Edit, scEdit = Edit,
        bDel = Delete, DELETE = Delete,
        /// <summary>
        /// Browse is 3 (Add 0, Edit 1, Delete 2), so Copy becomes 4 and the names after it count up
        /// to 9.
        /// </summary>
        bLock = Browse, View = Browse, boView = Browse,
        // Modes with no counterpart among the four
        Copy = Browse + 1, Cancel, scDetail, scReport, boQuery, 显示单据,
    };
}
