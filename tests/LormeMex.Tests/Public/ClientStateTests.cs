using LormeMex.Public;
using Xunit;

namespace LormeMex.Tests.Public
{
    public class ClientStateTests
    {
        // A client over a fresh state, as GlobalFunction/ClientBase set it up: the constructor fills
        // the period values, and global values set through the client come back through ClientState.
        [Fact]
        public void GlobalValuesSetThroughClientAreReadBackAndCleared()
        {
            ClientState empty = ClientState.GetEmptyState();
            WinClient client = new WinClient(new ConfigInfo(), empty.StateData);

            Assert.Equal(P.DateTimeFunction.GetYearName(System.DateTime.Today), client.GetGlobalValue("当前年度"));
            Assert.Equal("Win", client.GetGlobalValue("ClientType"));

            client.SetGlobalValue("部门代码", "3201");
            client.SetGlobalValue("O'Name", "x");
            client.SetGlobalValue("部门代码", "3202");
            ClientState state = new ClientState(client.StateData);
            Assert.Equal("3202", state.GetGlobalValue("部门代码"));
            Assert.Equal("x", state.GetGlobalValue("O'Name"));

            client.SetGlobalValue("部门代码", null);
            Assert.Null(state.GetGlobalValue("部门代码"));
            Assert.DoesNotContain("部门代码", state.GetGlobalNames());
        }
    }
}
