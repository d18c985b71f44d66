using System;
using LS2.Class;

namespace labelApplication1
{
    /// <summary>
    /// Sets the label library up as its host does, from the ini files beside the program, builds
    /// the label-field catalogue in the current language and prints its groups and fields.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Pub.SetLanguageOption(LanguageOption.loLabel);
            Element element = new Element();
            element.LoadLanguage();
            foreach (ElementItems items in element)
            {
                Console.WriteLine(items.Caption + " (" + items.Type + ", " + items.LVersion + ")");
                foreach (ElementItem item in items)
                    Console.WriteLine("    " + item.Id + "  " + item.Caption + "  " + item.Value);
            }
        }
    }
}
