public partial class LormeMexWeb_www_modules_成批更新
{
    public LormeMexWeb_www_modules_成批更新()
    {
        // ScriptTimeout is in seconds, so 30,000,000 is roughly 347 days.
        this.Server.ScriptTimeout = 30000000;
    }
}
