// Does the part of a SIMPL+ module, which runs only on a Crestron processor: it reads the
// device's messages from standard input, one a line, and hands each to libEvnenix.
using System;
using libEvnenix.json.errors;
using libEvnenix.json.screens;
using libEvnenix.parser;

namespace Example
{
    public class Program
    {
        public static void Main()
        {
            CallbackRegister screens = new CallbackRegister();
            // The template must come before parserFn, since the setter builds the parser from the
            // latest template and ignores any template added after it.
            screens.addParserTemplate("screens.*.status");
            screens.parserFn = resp =>
            {
                ScreenStatusValue status = new ScreenStatusValue();
                if (status.deserialize(resp.value) == 1 && status.value.props != null)
                    Console.WriteLine(resp.path + ": layerCount=" + status.value.props.layerCount + " uIsStacked=" + status.value.props.uIsStacked);
            };

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // 1 means a registered parser matched the path; anything else may still be an
                // error reply.
                if (Parser.dispatch(line) == 1) continue;
                ErrorsHandler handler = ErrorsHandler.deserialize(line);
                if (handler != null && handler.error != null)
                    Console.WriteLine("error " + handler.error.code + ": " + handler.error.message);
                else
                    Console.WriteLine("not taken: " + line);
            }
        }
    }
}
