/*
 * Lets console commands reach the modules' signals by reflection. Execute splits a line into
 * module key, field name, an optional array index and a value, then passes them to Set or Show.
 * Both of those go through Signal, Field and IsArray to find the object held in a module's field.
 * Modules is filled once in the constructor and is the state every method reads; its keys are the
 * only module names a command accepts. Set works through the signal types' setters, so any
 * handlers those fire run on the calling thread before Execute returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Crestron.Logos.SplusObjects;
using UserModule_LIVEPREMIER_AUDIO_V1_0;
using UserModule_LIVEPREMIER_IMAGES_V1_0;
using UserModule_LIVEPREMIER_SCREEN_V1_0;
using UserModule_LIVEPREMIER_SCREENPRESETS_V1_0;

namespace Example
{
    /// <summary>
    /// The processor's part: creates the four modules, sets the screen module's SCREENNAME, runs
    /// LogosSplusInitialize then FunctionMain on each, and sets and reads their signals by field name.
    /// </summary>
    public class Host
    {
        /// <summary>
        /// Keys are audio, images, screen and presets; Execute answers with the usage text for any
        /// other module word.
        /// </summary>
        public readonly Dictionary<string, SplusObject> Modules = new Dictionary<string, SplusObject>();

        public Host(string screenName)
        {
            const CrestronStringEncoding ascii = CrestronStringEncoding.eEncodingASCII;
            Modules["audio"] = new UserModuleClass_LIVEPREMIER_AUDIO_V1_0("audio", "1", ascii);
            Modules["images"] = new UserModuleClass_LIVEPREMIER_IMAGES_V1_0("images", "2", ascii);
            Modules["screen"] = new UserModuleClass_LIVEPREMIER_SCREEN_V1_0("screen", "3", ascii);
            Modules["presets"] = new UserModuleClass_LIVEPREMIER_SCREENPRESETS_V1_0("presets", "4", ascii);
            // Every module is initialised before any FunctionMain runs, and SCREENNAME is written
            // between the two loops, following the order of initialise, set parameters, then
            // FunctionMain.
            foreach (SplusObject module in Modules.Values) module.LogosSplusInitialize();
            ((CrestronString)Signal("screen", "SCREENNAME", 0)).UpdateValue(screenName);
            foreach (SplusObject module in Modules.Values) module.FunctionMain(null);
        }

        /// <summary>The signal held in a module's field; index picks the element of a signal array.</summary>
        public object Signal(string module, string name, int index)
        {
            object field = Field(module, name).GetValue(Modules[module]);
            // InOutArray has both int and uint indexers, so "Item" is looked up with an int
            // parameter to pick one. Slots run from 1 to the array's size; slot 0 holds nothing.
            // An index past the end throws inside the reflected call, and the exception arrives
            // wrapped.
            return IsArray(field) ? field.GetType().GetProperty("Item", new[] { typeof(int) }).GetValue(field, new object[] { index }) : field;
        }

        /// <summary>Sets an input: digital 1 pushes and 0 releases, analog takes a number, serial the text.</summary>
        public void Set(string module, string name, int index, string value)
        {
            switch (Signal(module, name, index))
            {
                // Any non-zero number is stored as 1. The push handlers run only on a 0 to 1
                // change, so "1" sent twice fires once; sending "0" between the two lets it fire
                // again.
                case DigitalInput digital: digital.Value = int.Parse(value); break;
                // Handlers run on every write, even when the number is unchanged.
                case AnalogInput analog: analog.Value = int.Parse(value); break;
                // The text is cut to the input's capacity before the serial handlers run.
                case StringInput serial: serial.UpdateValue(value); break;
                // Outputs, parameters and an empty slot such as index 0 all end here.
                default: throw new ArgumentException(name + " is not an input");
            }
        }

        public string Show(string module, string name, int index)
        {
            // Strings fall to the last arm, whose ToString gives the held text.
            return Signal(module, name, index) switch
            {
                DigitalOutput digital => digital.Value.ToString(),
                AnalogOutput analog => analog.Value.ToString(),
                DigitalInput digital => digital.Value.ToString(),
                AnalogInput analog => analog.Value.ToString(),
                object text => text.ToString(),
            };
        }

        /// <summary>
        /// "&lt;module&gt; &lt;SIGNAL&gt; [index] &lt;value&gt;" sets an input; "show &lt;module&gt; &lt;SIGNAL&gt; [index]"
        /// prints a signal. Returns what to print.
        /// </summary>
        public string Execute(string line)
        {
            string[] words = line.Trim().Split(' ', 2);
            bool show = words[0] == "show";
            // A bare "show" leaves a one-element array, which the next check turns into the usage
            // text.
            if (show) words = words.Length > 1 ? words[1].Split(' ', 2) : new string[1];
            if (words.Length < 2 || !Modules.ContainsKey(words[0])) return "Usage: <module> <SIGNAL> [index] <value> | show <module> <SIGNAL> [index]";
            string module = words[0];
            string[] rest = words[1].Split(' ', 2);
            string name = rest[0];
            int index = 0;
            string tail = rest.Length > 1 ? rest[1] : "";
            // An unknown name throws here through Field. For an array field, the first word of the
            // tail is its index. For example, "images X 3 1" gives index 3 and value "1"; if X is
            // not an array, the whole "3 1" becomes the value. A non-numeric index makes int.Parse
            // throw.
            if (IsArray(Field(module, name).GetValue(Modules[module])))
            {
                string[] parts = tail.Split(' ', 2);
                index = int.Parse(parts[0]);
                tail = parts.Length > 1 ? parts[1] : "";
            }
            // Anything after the name or index is ignored for show.
            if (show) return Show(module, name, index);
            Set(module, name, index, tail);
            // Null tells the caller there is nothing to print.
            return null;
        }

        FieldInfo Field(string module, string name)
        {
            // Looks up an instance field, public or not, by its exact, case-sensitive name.
            return Modules[module].GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                ?? throw new ArgumentException(module + " has no signal " + name);
        }

        static bool IsArray(object field)
        {
            // Only InOutArray<T> counts as an array here; a plain C# array would not.
            return field.GetType().IsGenericType && field.GetType().GetGenericTypeDefinition() == typeof(InOutArray<>);
        }
    }
}
