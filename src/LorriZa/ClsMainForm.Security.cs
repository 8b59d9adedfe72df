/*
 * A list of wizard steps with a movable cursor: CurrentIndex, which starts at -1, is set by
 * GetFirstStep or by a tab lookup with SetActive, and is then moved one step at a time by
 * GetNextStep and GetPreviousStep. When there is no step to return, these methods return null and
 * put a message in LastError instead of throwing. The enums below name source formats, SQL
 * authentication modes, source field roles, date orders and attachment options.
 */
namespace LorriZa {

    public class WizardSteps : System.Collections.Generic.List<WizardStep> {
        public bool IsAllValidated = false;

        public WizardStep GetStep(string StepName) {
            foreach (WizardStep ws in this) {
                if (ws.Name == StepName) { return ws; }
            }
            return null;
        }

        /// <summary>
        /// A step named "Export" is never counted, even when validated; e.g. Export and one other
        /// step validated gives 1.
        /// </summary>
        public int GetIsValidatedCount() {
            int Result = 0;
            foreach (WizardStep ws in this) {
                if (ws.Name != "Export" && ws.IsValidated) { Result++; }
            }
            return Result;
        }

        public WizardStep GetStepByTabName(string TabName, bool SetActive) {
            int I = -1;
            foreach (WizardStep ws in this) {
                I++;
                if (ws.TabName == TabName) {
                    if (SetActive) { CurrentIndex = I; }
                    return ws;
                }
            }
            return null;
        }

        public int CurrentIndex = -1;
        public string LastError = "";

        public WizardStep GetFirstStep() {
            if (Count == 0) { LastError = "No Wizard steps defined"; return null; }
            CurrentIndex = 0;
            return this[CurrentIndex];
        }

        public WizardStep GetCurrentStep() {
            if (Count == 0) { LastError = "No Wizard steps defined"; return null; }
            if (CurrentIndex > Count - 1) { LastError = "No Wizard further steps defined"; return null; }
            return this[CurrentIndex];
        }

        public bool IsFirstStep { get { return CurrentIndex == 0; } }
        public bool IsLastStep { get { return CurrentIndex == Count - 1; } }

        /// <summary>
        /// The cursor never moves past the end: with 4 steps and CurrentIndex 3, this returns null
        /// and CurrentIndex stays 3.
        /// </summary>
        public WizardStep GetNextStep() {
            if (Count == 0) { LastError = "No Wizard steps defined"; return null; }
            if (CurrentIndex >= Count - 1) { LastError = "No Wizard further steps defined"; return null; }
            CurrentIndex++;
            return this[CurrentIndex];
        }

        public WizardStep GetPreviousStep() {
            if (Count == 0) { LastError = "No Wizard steps defined"; return null; }
            // At index 0 the cursor is left in place and null is returned.
            if (CurrentIndex <= 0) { LastError = "No prior steps defined"; return null; }
            CurrentIndex--;
            return this[CurrentIndex];
        }
    }

    // The Enumerator
    public enum SpecialTypes {
        Invalid,
        Unsuported,
        None,
        File,
        FileName,
        FilePath,
        FileSourceField
    }

    // More Enumerators
    public enum SourceDataFormatType { Undefined, Csv, CsvDeatchIt }

    public enum SqlAuthenticationModes { None, Windows, SqlServer, AdUniversalMfa, AdPassword, AdIntegrated, ManualySpecify }

    public enum SourceFieldTypes { Any, UniversalId, AttachmentFilePaths, AttachmentFileNames, AttachmentSourceFieldNames }
    public enum DateFormatType { Unknown, DayMonthYear, MonthDayYear, YearMonthDay }

    public enum FileAttachOpts { Undefined, Expand, FirstOnly }
}
