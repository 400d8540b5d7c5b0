// Does the host's part.
using System;
using System.IO;
using System.Linq;
using chatstateenabler;
using Intelledox.Extension.State;
using Intelledox.Model;
using Intelledox.QAWizard;

public static class Host
{
    public static void Main(string[] args)
    {
        Console.Write(Page(args));
    }

    /// <summary>
    /// Page fakes a wizard session whose metadata elements come from the name=value arguments. It
    /// returns a line with the extension's name, id and standard-save answer, followed by whatever
    /// WriteHtml writes.
    /// </summary>
    public static string Page(params string[] metadata)
    {
        // Each argument splits on its first '=' only, so "a=b=c" gives name "a" and value "b=c".
        // An argument with no '=' gets a null FixedValue through ElementAtOrDefault.
        var elements = metadata.Select(m => m.Split('=', 2)).Select(p => new MetadataElement { Name = p[0], FixedValue = p.ElementAtOrDefault(1) });
        // Every link from Context down to MetadataElements is set here, because each stub property
        // starts out null.
        var properties = new StateProperties { Context = new StateContext { Wizard = new WizardSession { WizardModel = new WizardModel { MetadataElements = elements.ToArray() } } } };
        var extension = new ChatStateEnabler();
        var writer = new StringWriter();
        writer.WriteLine($"{extension.ExtensionIdentity.Name} {extension.ExtensionIdentity.Id} standard save: {extension.UseStandardSave(properties)}");
        extension.WriteHtml(properties, writer);
        return writer.ToString();
    }
}
