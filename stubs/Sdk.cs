// Stands in for the host's extension SDK: plain types, no logic.
using Intelledox.Model;
using Intelledox.QAWizard;

namespace Intelledox.Extension.State
{
    public abstract class StateExtension
    {
        public abstract void AnswerFileSaving(StateProperties properties);
        public abstract void ChangingPage(StateProperties properties, PageChangeArguments direction);
        public abstract bool UseStandardSave(StateProperties properties);
        public abstract void WriteHtml(StateProperties properties, System.IO.TextWriter writer);
        public abstract ExtensionIdentity ExtensionIdentity { get; protected set; }
    }

    public class StateProperties
    {
        public StateContext Context { get; set; }
    }

    public class StateContext
    {
        public WizardSession Wizard { get; set; }
    }
}

namespace Intelledox.QAWizard
{
    public class WizardSession
    {
        public WizardModel WizardModel { get; set; }
    }

    public class PageChangeArguments
    {
    }
}

namespace Intelledox.Model
{
    public class ExtensionIdentity
    {
        public System.Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class WizardModel
    {
        public MetadataElement[] MetadataElements { get; set; }
    }

    public class MetadataElement
    {
        public string Name { get; set; }
        public string FixedValue { get; set; }
    }
}
