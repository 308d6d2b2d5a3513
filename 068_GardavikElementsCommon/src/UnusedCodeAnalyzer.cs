namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Names of the unused-code analysis rules, for suppressing them where a member is only reached by reflection.
    /// </summary>
    public static class UnusedCodeAnalyzer
    {
        public const string RuleCategory = "UnusedCode";

        public static class Rules
        {
            public const string UnusedMethod = "UnusedMethod";
        }
    }
}
