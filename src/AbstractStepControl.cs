using System.Windows.Forms;

namespace ImportToolkit
{
    /// <summary>
    /// Base class of the wizard steps.
    /// </summary>
    public abstract class AbstractStepControl : UserControl
    {
        protected AbstractStepControl()
        {
            LoadFromProfile = true;
        }


        /// <summary>
        /// Step title
        /// </summary>
        public abstract string StepTitle { get; }


        /// <summary>
        /// Indicates whether the previous button should be enabled for this step
        /// </summary>
        public virtual bool EnablePrevious
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Text for button on the right. Empty means that the default text should be used
        /// </summary>
        public virtual string NextStepText
        {
            get
            {
                return "";
            }
        }


        /// <summary>
        /// When true, the next LoadStep fills the step's fields from the import settings.
        /// </summary>
        public bool LoadFromProfile { get; set; }


        /// <summary>
        /// The wizard window.
        /// </summary>
        public MainForm MainForm { get; set; }


        /// <summary>
        /// The import settings.
        /// </summary>
        public ImportProfile Import { get; set; }


        /// <summary>
        /// Loads the step; false keeps the wizard on the step it shows.
        /// </summary>
        public virtual bool LoadStep()
        {
            return true;
        }


        /// <summary>
        /// Saves the step's fields to the import settings; false when they are not valid.
        /// </summary>
        public virtual bool SaveSettings()
        {
            return true;
        }


        /// <summary>
        /// Validates and saves the step when Next is pressed; false keeps the wizard on it.
        /// </summary>
        public virtual bool FinishStep()
        {
            return SaveSettings();
        }
    }
}
