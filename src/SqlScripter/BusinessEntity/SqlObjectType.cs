namespace SqlScripter.BusinessEntity
{
    /// <summary>
    /// Each constant is the name of the project folder that holds that type's scripts.
    /// </summary>
    public static class SqlObjectType
    {
        public const string UserDataType = "UserDataTypes";
        public const string RuleDefault = "RulesDefaults";
        public const string XmlSchemaCollection = "XmlSchemaCollections";
        public const string PartitionSchemeFunction = "PartitionSchemesFunctions";
        public const string Table = "Tables";
        public const string Constraint = "Constraints";
        public const string ForeignKey = "ForeignKeys";
        public const string Index = "Indexes";
        public const string XmlIndex = "XmlIndexes";
        public const string Trigger = "Triggers";
        public const string DdlTrigger = "DdlTriggers";
        public const string UserDefinedFunction = "UserDefinedFunctions";
        public const string View = "Views";
        public const string Synonym = "Synonyms";
        public const string StoredProcedure = "StoredProcedures";
        public const string SeedData = "SeedData";
        public const string SeedDataWithKeys = "SeedDataWithKeys";
        public const string FulltextCatalog = "FulltextCatalogs";
        public const string FulltextStoplist = "FulltextStoplists";
        public const string Schema = "Schemas";
        public const string Role = "Roles";
        public const string User = "Users";
        public const string RoleMember = "RoleMembers";
        public const string Permission = "Permissions";
        public const string SubProgramming = "SubProgramming";
    }
}
