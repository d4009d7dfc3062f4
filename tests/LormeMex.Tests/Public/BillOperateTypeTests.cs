/*
 * Checks the alias names of the BillOperateType enum: different names parse to one shared value,
 * and the modes without an alias keep values of their own.
 */
using System;
using LormeMex.Public;
using Xunit;

namespace LormeMex.Tests.Public
{
    public class BillOperateTypeTests
    {
        // BillBase parses the element's BillOperateStyle by name; the pages and ClientBase.SaveData
        // compare the result under their own names for the same mode.
        [Theory]
        [InlineData("bNew", BillOperateType.Add)]
        [InlineData("Insert", BillOperateType.Add)]
        [InlineData("NEW", BillOperateType.Append)]
        [InlineData("bEdit", BillOperateType.Update)]
        [InlineData("Modify", BillOperateType.Edit)]
        [InlineData("bDel", BillOperateType.DELETE)]
        [InlineData("bLock", BillOperateType.View)]
        [InlineData("boView", BillOperateType.Browse)]
        public void AliasesParseToTheSameMode(string style, BillOperateType expected)
        {
            // Enum.Parse finds the member by name. Aliases share a value, so bNew and Insert both
            // compare equal to Add.
            Assert.Equal(expected, (BillOperateType)Enum.Parse(typeof(BillOperateType), style));
        }

        [Fact]
        public void ModesWithoutCounterpartStayDistinct()
        {
            BillOperateType[] own = { BillOperateType.Copy, BillOperateType.Cancel, BillOperateType.scDetail,
                BillOperateType.scReport, BillOperateType.boQuery, BillOperateType.显示单据 };
            foreach (BillOperateType mode in own)
            {
                Assert.NotEqual(BillOperateType.Add, mode);
                Assert.NotEqual(BillOperateType.Edit, mode);
                Assert.NotEqual(BillOperateType.Delete, mode);
                Assert.NotEqual(BillOperateType.Browse, mode);
            }
            // A HashSet keeps one entry per value, so its count equals the array length only if no
            // two of the six modes share a value.
            Assert.Equal(own.Length, new System.Collections.Generic.HashSet<BillOperateType>(own).Count);
        }
    }
}
