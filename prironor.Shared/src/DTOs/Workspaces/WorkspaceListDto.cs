/*
 * Carries one row of a workspace list. It is read with sp_SYS_GetWorkspaceList and written with
 * sp_SYS_ModifyWorkspaceRecord, using the DbColumn names on its properties. A row holds three
 * hidden values, a keyed record with a search name and email, two in-memory flags, and 100 untyped
 * slots named Column00 to Column99. Those slots take whatever the list query returns under those
 * names. Properties with backing fields store through DtoBase.SetValue, while the auto-properties
 * assign directly. DocumentDto keeps a BindingList of these rows as its SourceRecordList.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// Single and multiple reads use the same procedure with the same six parameter names in the
    /// same order. Any change to that procedure's parameters must be copied into both arrays.
    /// Writes go to a separate procedure, which lists no parameter names here.
    /// </summary>
    [StoredProcedureGetSingle("sp_SYS_GetWorkspaceList", new[] { "pvWorkspace_Id", "pvCriteria_Key", "pvView_Id", "pvLimit", "pvOffset", "pvCurrentUserId" })]
    [StoredProcedureGetMultiple("sp_SYS_GetWorkspaceList", new[] { "pvWorkspace_Id", "pvCriteria_Key", "pvView_Id", "pvLimit", "pvOffset", "pvCurrentUserId" })]
    [StoredProcedureUpdate("sp_SYS_ModifyWorkspaceRecord")]
    public class WorkspaceListDto : DtoBase
    {
        // Backing fields exist only for the three stored-procedure properties that use SetValue.
        // The hidden values below are auto-properties and have no backing fields.
        private int _recordId;
        private string _searchName;
        private string _emailAddress;

        #region Properties
        #region User interface invisibles
        [System.ComponentModel.Browsable(false)]
        [DbColumn("CriteriaKey", IgnoreOnUpdate = true)]
        public string CriteriaKey { get; set; }
        // ViewId is the only hidden value without IgnoreOnUpdate. Its attribute gives a string
        // database type for an int property.
        [System.ComponentModel.Browsable(false)]
        [DbColumn("ViewId", DbType = typeof(string))]
        public int ViewId { get; set; }
        // PkColumnId combines the string database type with IgnoreOnUpdate, like CriteriaKey.
        [System.ComponentModel.Browsable(false)]
        [DbColumn("PkColumnId", DbType = typeof(string), IgnoreOnUpdate = true)]
        public int PkColumnId { get; set; }
        #endregion
        #region Stored procedure
        // RecordId is the only property in this class marked IsKey.
        [DbColumn("record_id", IsKey = true)]
        public int RecordId { get => _recordId; set => SetValue(ref _recordId, value); }
        [DbColumn("search_name")]
        public string SearchName { get => _searchName; set => SetValue(ref _searchName, value); }
        // EmailAddress is the only visible stored-procedure property marked IgnoreOnUpdate.
        // RecordId and SearchName carry no such flag.
        [DbColumn("email_address", IgnoreOnUpdate = true)]
        public string EmailAddress { get => _emailAddress; set => SetValue(ref _emailAddress, value); }
        #endregion
        #region Local only properties
        // Neither local flag has a DbColumn, so both stay in memory. They are plain
        // auto-properties, hidden from grids, and they skip SetValue.
        [System.ComponentModel.Browsable(false)]
        public bool IsDeleted { get; set; }
        [System.ComponentModel.Browsable(false)]
        public bool IsWorkspaceListRowRefreshNeeded { get; set; }
        #endregion
        #region Dynamic Columns 0-99
        // There is one private backing field per dynamic slot, 100 in all from _column00 to
        // _column99. Each is typed object so a slot can hold any value the list query returns, and
        // each starts as null until it is set.
        private object _column00;
        private object _column01;
        private object _column02;
        private object _column03;
        private object _column04;
        private object _column05;
        private object _column06;
        private object _column07;
        private object _column08;
        private object _column09;
        private object _column10;
        private object _column11;
        private object _column12;
        private object _column13;
        private object _column14;
        private object _column15;
        private object _column16;
        private object _column17;
        private object _column18;
        private object _column19;
        private object _column20;
        private object _column21;
        private object _column22;
        private object _column23;
        private object _column24;
        private object _column25;
        private object _column26;
        private object _column27;
        private object _column28;
        private object _column29;
        private object _column30;
        private object _column31;
        private object _column32;
        private object _column33;
        private object _column34;
        private object _column35;
        private object _column36;
        private object _column37;
        private object _column38;
        private object _column39;
        private object _column40;
        private object _column41;
        private object _column42;
        private object _column43;
        private object _column44;
        private object _column45;
        private object _column46;
        private object _column47;
        private object _column48;
        private object _column49;
        private object _column50;
        private object _column51;
        private object _column52;
        private object _column53;
        private object _column54;
        private object _column55;
        private object _column56;
        private object _column57;
        private object _column58;
        private object _column59;
        private object _column60;
        private object _column61;
        private object _column62;
        private object _column63;
        private object _column64;
        private object _column65;
        private object _column66;
        private object _column67;
        private object _column68;
        private object _column69;
        private object _column70;
        private object _column71;
        private object _column72;
        private object _column73;
        private object _column74;
        private object _column75;
        private object _column76;
        private object _column77;
        private object _column78;
        private object _column79;
        private object _column80;
        private object _column81;
        private object _column82;
        private object _column83;
        private object _column84;
        private object _column85;
        private object _column86;
        private object _column87;
        private object _column88;
        private object _column89;
        private object _column90;
        private object _column91;
        private object _column92;
        private object _column93;
        private object _column94;
        private object _column95;
        private object _column96;
        private object _column97;
        private object _column98;
        private object _column99;
        // Each ColumnNN property maps to the result column with exactly the same name. The list
        // query must therefore name its dynamic output Column00 to Column99 for values to land
        // here; a column named any other way has no matching property in this class.
        [DbColumn("Column00")]
        public object Column00 { get => _column00; set => SetValue(ref _column00, value); }
        [DbColumn("Column01")]
        public object Column01 { get => _column01; set => SetValue(ref _column01, value); }
        [DbColumn("Column02")]
        public object Column02 { get => _column02; set => SetValue(ref _column02, value); }
        [DbColumn("Column03")]
        public object Column03 { get => _column03; set => SetValue(ref _column03, value); }
        [DbColumn("Column04")]
        public object Column04 { get => _column04; set => SetValue(ref _column04, value); }
        [DbColumn("Column05")]
        public object Column05 { get => _column05; set => SetValue(ref _column05, value); }
        [DbColumn("Column06")]
        public object Column06 { get => _column06; set => SetValue(ref _column06, value); }
        [DbColumn("Column07")]
        public object Column07 { get => _column07; set => SetValue(ref _column07, value); }
        [DbColumn("Column08")]
        public object Column08 { get => _column08; set => SetValue(ref _column08, value); }
        [DbColumn("Column09")]
        public object Column09 { get => _column09; set => SetValue(ref _column09, value); }
        // Slot names always use two digits, so index 7 is Column07 and index 24 is Column24. Any
        // code that builds a slot name from an index must zero-pad it to match.
        [DbColumn("Column10")]
        public object Column10 { get => _column10; set => SetValue(ref _column10, value); }
        [DbColumn("Column11")]
        public object Column11 { get => _column11; set => SetValue(ref _column11, value); }
        [DbColumn("Column12")]
        public object Column12 { get => _column12; set => SetValue(ref _column12, value); }
        [DbColumn("Column13")]
        public object Column13 { get => _column13; set => SetValue(ref _column13, value); }
        [DbColumn("Column14")]
        public object Column14 { get => _column14; set => SetValue(ref _column14, value); }
        [DbColumn("Column15")]
        public object Column15 { get => _column15; set => SetValue(ref _column15, value); }
        [DbColumn("Column16")]
        public object Column16 { get => _column16; set => SetValue(ref _column16, value); }
        [DbColumn("Column17")]
        public object Column17 { get => _column17; set => SetValue(ref _column17, value); }
        [DbColumn("Column18")]
        public object Column18 { get => _column18; set => SetValue(ref _column18, value); }
        [DbColumn("Column19")]
        public object Column19 { get => _column19; set => SetValue(ref _column19, value); }
        [DbColumn("Column20")]
        public object Column20 { get => _column20; set => SetValue(ref _column20, value); }
        [DbColumn("Column21")]
        public object Column21 { get => _column21; set => SetValue(ref _column21, value); }
        [DbColumn("Column22")]
        public object Column22 { get => _column22; set => SetValue(ref _column22, value); }
        [DbColumn("Column23")]
        public object Column23 { get => _column23; set => SetValue(ref _column23, value); }
        [DbColumn("Column24")]
        public object Column24 { get => _column24; set => SetValue(ref _column24, value); }
        [DbColumn("Column25")]
        public object Column25 { get => _column25; set => SetValue(ref _column25, value); }
        [DbColumn("Column26")]
        public object Column26 { get => _column26; set => SetValue(ref _column26, value); }
        [DbColumn("Column27")]
        public object Column27 { get => _column27; set => SetValue(ref _column27, value); }
        [DbColumn("Column28")]
        public object Column28 { get => _column28; set => SetValue(ref _column28, value); }
        [DbColumn("Column29")]
        public object Column29 { get => _column29; set => SetValue(ref _column29, value); }
        [DbColumn("Column30")]
        public object Column30 { get => _column30; set => SetValue(ref _column30, value); }
        [DbColumn("Column31")]
        public object Column31 { get => _column31; set => SetValue(ref _column31, value); }
        [DbColumn("Column32")]
        public object Column32 { get => _column32; set => SetValue(ref _column32, value); }
        [DbColumn("Column33")]
        public object Column33 { get => _column33; set => SetValue(ref _column33, value); }
        // Every slot is the same object type with no DisplayName, width or MaxLength. Unlike
        // DocumentName in DocumentDto, this class gives no per-column type or display settings for
        // a slot.
        [DbColumn("Column34")]
        public object Column34 { get => _column34; set => SetValue(ref _column34, value); }
        [DbColumn("Column35")]
        public object Column35 { get => _column35; set => SetValue(ref _column35, value); }
        [DbColumn("Column36")]
        public object Column36 { get => _column36; set => SetValue(ref _column36, value); }
        [DbColumn("Column37")]
        public object Column37 { get => _column37; set => SetValue(ref _column37, value); }
        [DbColumn("Column38")]
        public object Column38 { get => _column38; set => SetValue(ref _column38, value); }
        [DbColumn("Column39")]
        public object Column39 { get => _column39; set => SetValue(ref _column39, value); }
        [DbColumn("Column40")]
        public object Column40 { get => _column40; set => SetValue(ref _column40, value); }
        [DbColumn("Column41")]
        public object Column41 { get => _column41; set => SetValue(ref _column41, value); }
        [DbColumn("Column42")]
        public object Column42 { get => _column42; set => SetValue(ref _column42, value); }
        [DbColumn("Column43")]
        public object Column43 { get => _column43; set => SetValue(ref _column43, value); }
        [DbColumn("Column44")]
        public object Column44 { get => _column44; set => SetValue(ref _column44, value); }
        [DbColumn("Column45")]
        public object Column45 { get => _column45; set => SetValue(ref _column45, value); }
        [DbColumn("Column46")]
        public object Column46 { get => _column46; set => SetValue(ref _column46, value); }
        [DbColumn("Column47")]
        public object Column47 { get => _column47; set => SetValue(ref _column47, value); }
        [DbColumn("Column48")]
        public object Column48 { get => _column48; set => SetValue(ref _column48, value); }
        [DbColumn("Column49")]
        public object Column49 { get => _column49; set => SetValue(ref _column49, value); }
        [DbColumn("Column50")]
        public object Column50 { get => _column50; set => SetValue(ref _column50, value); }
        [DbColumn("Column51")]
        public object Column51 { get => _column51; set => SetValue(ref _column51, value); }
        [DbColumn("Column52")]
        public object Column52 { get => _column52; set => SetValue(ref _column52, value); }
        [DbColumn("Column53")]
        public object Column53 { get => _column53; set => SetValue(ref _column53, value); }
        [DbColumn("Column54")]
        public object Column54 { get => _column54; set => SetValue(ref _column54, value); }
        [DbColumn("Column55")]
        public object Column55 { get => _column55; set => SetValue(ref _column55, value); }
        [DbColumn("Column56")]
        public object Column56 { get => _column56; set => SetValue(ref _column56, value); }
        [DbColumn("Column57")]
        public object Column57 { get => _column57; set => SetValue(ref _column57, value); }
        [DbColumn("Column58")]
        public object Column58 { get => _column58; set => SetValue(ref _column58, value); }
        // None of the dynamic slots sets IgnoreOnUpdate, unlike CriteriaKey, PkColumnId and
        // EmailAddress.
        [DbColumn("Column59")]
        public object Column59 { get => _column59; set => SetValue(ref _column59, value); }
        [DbColumn("Column60")]
        public object Column60 { get => _column60; set => SetValue(ref _column60, value); }
        [DbColumn("Column61")]
        public object Column61 { get => _column61; set => SetValue(ref _column61, value); }
        [DbColumn("Column62")]
        public object Column62 { get => _column62; set => SetValue(ref _column62, value); }
        [DbColumn("Column63")]
        public object Column63 { get => _column63; set => SetValue(ref _column63, value); }
        [DbColumn("Column64")]
        public object Column64 { get => _column64; set => SetValue(ref _column64, value); }
        [DbColumn("Column65")]
        public object Column65 { get => _column65; set => SetValue(ref _column65, value); }
        [DbColumn("Column66")]
        public object Column66 { get => _column66; set => SetValue(ref _column66, value); }
        [DbColumn("Column67")]
        public object Column67 { get => _column67; set => SetValue(ref _column67, value); }
        [DbColumn("Column68")]
        public object Column68 { get => _column68; set => SetValue(ref _column68, value); }
        [DbColumn("Column69")]
        public object Column69 { get => _column69; set => SetValue(ref _column69, value); }
        [DbColumn("Column70")]
        public object Column70 { get => _column70; set => SetValue(ref _column70, value); }
        [DbColumn("Column71")]
        public object Column71 { get => _column71; set => SetValue(ref _column71, value); }
        [DbColumn("Column72")]
        public object Column72 { get => _column72; set => SetValue(ref _column72, value); }
        [DbColumn("Column73")]
        public object Column73 { get => _column73; set => SetValue(ref _column73, value); }
        [DbColumn("Column74")]
        public object Column74 { get => _column74; set => SetValue(ref _column74, value); }
        [DbColumn("Column75")]
        public object Column75 { get => _column75; set => SetValue(ref _column75, value); }
        [DbColumn("Column76")]
        public object Column76 { get => _column76; set => SetValue(ref _column76, value); }
        [DbColumn("Column77")]
        public object Column77 { get => _column77; set => SetValue(ref _column77, value); }
        [DbColumn("Column78")]
        public object Column78 { get => _column78; set => SetValue(ref _column78, value); }
        [DbColumn("Column79")]
        public object Column79 { get => _column79; set => SetValue(ref _column79, value); }
        [DbColumn("Column80")]
        public object Column80 { get => _column80; set => SetValue(ref _column80, value); }
        [DbColumn("Column81")]
        public object Column81 { get => _column81; set => SetValue(ref _column81, value); }
        [DbColumn("Column82")]
        public object Column82 { get => _column82; set => SetValue(ref _column82, value); }
        [DbColumn("Column83")]
        public object Column83 { get => _column83; set => SetValue(ref _column83, value); }
        // A reader of a slot gets an object and must test or cast it before use. For example, a
        // number has to be type-checked before any arithmetic.
        [DbColumn("Column84")]
        public object Column84 { get => _column84; set => SetValue(ref _column84, value); }
        [DbColumn("Column85")]
        public object Column85 { get => _column85; set => SetValue(ref _column85, value); }
        [DbColumn("Column86")]
        public object Column86 { get => _column86; set => SetValue(ref _column86, value); }
        [DbColumn("Column87")]
        public object Column87 { get => _column87; set => SetValue(ref _column87, value); }
        [DbColumn("Column88")]
        public object Column88 { get => _column88; set => SetValue(ref _column88, value); }
        [DbColumn("Column89")]
        public object Column89 { get => _column89; set => SetValue(ref _column89, value); }
        [DbColumn("Column90")]
        public object Column90 { get => _column90; set => SetValue(ref _column90, value); }
        [DbColumn("Column91")]
        public object Column91 { get => _column91; set => SetValue(ref _column91, value); }
        [DbColumn("Column92")]
        public object Column92 { get => _column92; set => SetValue(ref _column92, value); }
        [DbColumn("Column93")]
        public object Column93 { get => _column93; set => SetValue(ref _column93, value); }
        [DbColumn("Column94")]
        public object Column94 { get => _column94; set => SetValue(ref _column94, value); }
        [DbColumn("Column95")]
        public object Column95 { get => _column95; set => SetValue(ref _column95, value); }
        [DbColumn("Column96")]
        public object Column96 { get => _column96; set => SetValue(ref _column96, value); }
        [DbColumn("Column97")]
        public object Column97 { get => _column97; set => SetValue(ref _column97, value); }
        [DbColumn("Column98")]
        public object Column98 { get => _column98; set => SetValue(ref _column98, value); }
        // This is the highest slot. Extending the range needs a new field, property and DbColumn
        // name added together, because all three are written out by hand for each slot.
        [DbColumn("Column99")]
        public object Column99 { get => _column99; set => SetValue(ref _column99, value); }
        #endregion
        #endregion
    }
}
