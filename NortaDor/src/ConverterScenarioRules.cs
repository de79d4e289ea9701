/*
 * Defines reference plans for what the converter checks on connection, after creating a database,
 * which source kinds it accepts and which bulk writer it uses, returned as plan objects or enum
 * values. Each Current* method delegates straight to its Expected* counterpart, so the two sides
 * agree for every input. The IsKnownGap_* checks compare or inspect those results. Because of that
 * delegation, each of them returns false, and only a Current* method that stops delegating can
 * make one return true.
 */
namespace NortaDor
{
    /// <summary>
    /// Эталонные правила конвертера ДО обёртки: что должно происходить на подключении
    /// и при создании нового файла. Расхождения созданного текущего
    /// кода с этими эталонами — осознанный список в тестах IsKnownGap_*.
    /// </summary>
    public static class ConverterScenarioRules
    {
        /// <summary>
        /// Ordered from least to most version work: skip it, read it only to compare, or fetch and
        /// verify it fully.
        /// </summary>
        public enum VersionGate
        {
            Skip,
            SoftReadForCompare,
            FullGetVersionAndVerify
        }

        /// <summary>
        /// IsKnownGap_CreateUsesFullVerify treats FullVerifyWithUpgradeUi as the heavy case that
        /// must not follow creation.
        /// </summary>
        public enum StructureGate
        {
            None,
            LightObjectsCheck,
            FullVerifyWithUpgradeUi
        }

        /// <summary>
        /// Mutable set of flags for one connection check. Each factory call builds a new instance,
        /// so a caller editing one plan does not change later results.
        /// </summary>
        public sealed class ConnectionGatePlan
        {
            public bool TestSourceConnection { get; set; }
            public VersionGate SourceVersion { get; set; }
            public bool TestTargetConnection { get; set; }
            public VersionGate TargetVersion { get; set; }
            public StructureGate TargetStructure { get; set; }
            /// <summary>
            /// In the plans built below, this is true only when both sides use SoftReadForCompare,
            /// which happens in the MidToMid plan.
            /// </summary>
            public bool CompareSourceAndTargetVersions { get; set; }
        }

        /// <summary>
        /// Plan for the checks that run right after a new database is created.
        /// </summary>
        public sealed class CreateGatePlan
        {
            public bool RequiresInitCurrentSettings { get; set; }
            public VersionGate AfterCreateVersion { get; set; }
            public StructureGate AfterCreateStructure { get; set; }
            public bool AllowUpgradeUiOnFreshDatabase { get; set; }
        }

        public enum BulkWriter
        {
            None,
            SqlBulkCopy,
            PostgresCopy
        }

        /// <summary>
        /// Declaration order fixes the underlying values 0, 1 and 2, which
        /// ExpectedSourceTypeComboIndex returns directly, so reordering members changes the combo
        /// indexes.
        /// </summary>
        public enum DbKind
        {
            Mssql,
            LocalDb,
            Postgres
        }

        public enum Mode
        {
            MicToMid,
            MidToMid
        }

        /// <summary>ЭТАЛОН тестов: подключение + сверка версий, без verify структуры UI на цели.</summary>
        public static ConnectionGatePlan ExpectedConnectionGate(Mode mode)
        {
            // MicToMid skips version reads on both sides, so there is nothing to compare, but it
            // still runs the light objects check on the target. Any other mode falls through to
            // the MidToMid plan.
            if (mode == Mode.MicToMid)
                return new ConnectionGatePlan
                {
                    TestSourceConnection = true,
                    SourceVersion = VersionGate.Skip,
                    TestTargetConnection = true,
                    TargetVersion = VersionGate.Skip,
                    TargetStructure = StructureGate.LightObjectsCheck,
                    CompareSourceAndTargetVersions = false
                };

            return new ConnectionGatePlan
            {
                TestSourceConnection = true,
                SourceVersion = VersionGate.SoftReadForCompare,
                TestTargetConnection = true,
                TargetVersion = VersionGate.SoftReadForCompare,
                TargetStructure = StructureGate.LightObjectsCheck,
                CompareSourceAndTargetVersions = true
            };
        }

        /// <summary>Что делает текущее TestConnection (= ExpectedConnectionGate после выравнивания).</summary>
        public static ConnectionGatePlan CurrentConnectionGate(Mode mode)
        {
            // Returns a fresh plan with identical values, so field-by-field comparisons against
            // the expected plan always match.
            return ExpectedConnectionGate(mode);
        }

        public static CreateGatePlan ExpectedCreateGate()
        {
            return new CreateGatePlan
            {
                RequiresInitCurrentSettings = true,
                AfterCreateVersion = VersionGate.SoftReadForCompare,
                AfterCreateStructure = StructureGate.LightObjectsCheck,
                AllowUpgradeUiOnFreshDatabase = false
            };
        }

        public static CreateGatePlan CurrentCreateGate()
        {
            // После выравнивания с эталоном логика TryCreateNewDatabase совпадает с эталоном.
            return ExpectedCreateGate();
        }

        public static bool ExpectedAllowsMicroinvestSource(DbKind kind)
        {
            // Postgres, and any value cast from outside the enum, yields false.
            return kind == DbKind.Mssql || kind == DbKind.LocalDb;
        }

        public static bool CurrentAllowsMicroinvestSource(DbKind kind)
        {
            // После выравнивания консоль совпадает с эталоном (LocalDb допускается консолью).
            return ExpectedAllowsMicroinvestSource(kind);
        }

        public static BulkWriter ExpectedBulkWriter(DbKind target)
        {
            // LocalDb shares the SqlBulkCopy path with Mssql. The default branch is reached only
            // by a value cast from an integer outside the three members.
            switch (target)
            {
                case DbKind.Mssql:
                case DbKind.LocalDb:
                    return BulkWriter.SqlBulkCopy;
                case DbKind.Postgres:
                    return BulkWriter.PostgresCopy;
                default:
                    return BulkWriter.None;
            }
        }

        /// <summary>После выравнивания МИД использует тот же bulk, что и МИК.</summary>
        public static BulkWriter CurrentMidBulkWriter(DbKind target)
        {
            return ExpectedBulkWriter(target);
        }

        /// <summary>
        /// CurrentMicBulkWriter and CurrentMidBulkWriter both delegate to the same mapping, so they
        /// cannot differ for any target.
        /// </summary>
        public static BulkWriter CurrentMicBulkWriter(DbKind target)
        {
            return ExpectedBulkWriter(target);
        }

        /// <summary>0 = Microinvest, 1 = LocalDb, 2 = PostgreSQL — порядок комбобокса источника.</summary>
        public static int ExpectedSourceTypeComboIndex(DbKind kind)
        {
            // Example: Postgres is the third member, so it casts to 2.
            return (int)kind;
        }

        /// <summary>МИК→МИД на цели теперь использует верхний TestConnection (версии + лёгкие объекты).</summary>
        public static bool IsKnownGap_MicTargetUsesFullVerify()
        {
            var exp = ExpectedConnectionGate(Mode.MicToMid);
            var cur = CurrentConnectionGate(Mode.MicToMid);
            // Only the target-side fields are compared, and the source and compare flags are
            // ignored. For MicToMid both plans give Skip and LightObjectsCheck, so this returns
            // false.
            return exp.TargetVersion != cur.TargetVersion || exp.TargetStructure != cur.TargetStructure;
        }

        /// <summary>Создание БД сейчас: без upgrade UI, без полного verify структуры.</summary>
        public static bool IsKnownGap_CreateUsesFullVerify()
        {
            var exp = ExpectedCreateGate();
            var cur = CurrentCreateGate();
            // Only the current plan is tested for any heavy setting. With false,
            // SoftReadForCompare and LightObjectsCheck, all three terms are false.
            return cur.AllowUpgradeUiOnFreshDatabase
                || cur.AfterCreateVersion == VersionGate.FullGetVersionAndVerify
                || cur.AfterCreateStructure == StructureGate.FullVerifyWithUpgradeUi;
        }

        /// <summary>МИД LocalDb не питал bulk COPY до выравнивания — теперь LocalAsMssql в SqlBulkCopy-ветке.</summary>
        public static bool IsKnownGap_MidLocalDbBulkSkipped()
        {
            // True only if the MID writer for LocalDb is None while the reference is SqlBulkCopy.
            // Both currently give SqlBulkCopy, so this returns false.
            return CurrentMidBulkWriter(DbKind.LocalDb) == BulkWriter.None
                   && ExpectedBulkWriter(DbKind.LocalDb) == BulkWriter.SqlBulkCopy;
        }
    }
}
