/*
 * Adds an embedded chat script to the wizard page, but only when the wizard's "#chat_enabled"
 * metadata element holds a value that parses as true. The page-change and save hooks do nothing,
 * and the standard save stays on.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Intelledox.Extension.State;
using Intelledox.QAWizard;
using Intelledox.Model;


namespace chatstateenabler
{
    public class ChatStateEnabler : StateExtension
    {
        public override void AnswerFileSaving(StateProperties properties)
        {

        }


        public override void ChangingPage(StateProperties properties, PageChangeArguments direction)
        {
    
}

public override bool UseStandardSave(StateProperties properties)
{
    return true;
}

private bool isStateProviderEnabled(WizardSession wizard)
{
    // Names are matched without regard to case, so "#CHAT_ENABLED" also matches. SingleOrDefault
    // gives null when there is no match and throws when more than one element matches.
    var stateEnabledMetadataElement = wizard.WizardModel.MetadataElements.Where(m => m.Name.ToLower() == "#chat_enabled").SingleOrDefault();
    var stateEnabled = false;
    if ( stateEnabledMetadataElement != null )
    {
        // A missing or unparsable value leaves stateEnabled false, so only a value such as "true"
        // or "True" turns the script on.
        bool.TryParse(stateEnabledMetadataElement.FixedValue, out stateEnabled);
    }
   
    return stateEnabled;
}

public override void WriteHtml(StateProperties properties, TextWriter writer)
{
    if ( isStateProviderEnabled(properties.Context.Wizard) ) {
        string fileContent = string.Empty;
        
        // begin chat JS

        Assembly assembly = Assembly.GetExecutingAssembly();
        string resourceName = "chatstateenabler.chat.js";
        // GetManifestResourceStream returns null for an unknown name, and the StreamReader then
        // throws.
        using (Stream stream = assembly.GetManifestResourceStream(resourceName))
        {
            using (StreamReader reader = new StreamReader(stream))
            {
                fileContent += reader.ReadToEnd();
            }
        }

        // end chat JS
        writer.WriteLine("<script>");
        // The script text is written unescaped between the tags.
        writer.Write(fileContent);
        writer.WriteLine("</script>");
    }
}

public override ExtensionIdentity ExtensionIdentity { get; protected set; }


public ChatStateEnabler()
{
    // A fixed Guid gives every instance the same identity.
    ExtensionIdentity = new ExtensionIdentity { Id = new Guid("8dd524fc-bd84-4b69-88ba-156ad47557e4"), Name = "Chat Enabler State" };
}
    }
}
