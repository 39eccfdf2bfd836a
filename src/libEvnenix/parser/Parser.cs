using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace libEvnenix.parser
{
    public class Parser
    {
        /// <summary>
        /// Registered parsers are never removed, so they live for the whole process.
        /// </summary>
        protected static List<Parser> registered = new List<Parser>();

        public String template { get; protected set; }
        protected Regex pattern;
        protected List<CallbackRegister.CallbackFunction> callbacks = new List<CallbackRegister.CallbackFunction>();

        public Parser(String template) : this(template, true)
        {
        }

        /// <summary>
        /// a parser of the messages whose path matches template, where * stands for one segment
        /// </summary>
        /// <param name="template">the dotted path to match</param>
        /// <param name="register">whether dispatch hands messages to this parser</param>
        public Parser(String template, bool register)
        {
            this.template = template;
            // "screens.*.status" becomes ^screens\.[^.]+\.status\z: * takes one or more non-dot
            // characters, the dots stay literal, and \z admits no trailing newline.
            pattern = new Regex("^" + Regex.Escape(template).Replace("\\*", "[^.]+") + "\\z");
            if (register) registered.Add(this);
        }

        public void addNewCallback(CallbackRegister.CallbackFunction fn)
        {
            callbacks.Add(fn);
        }

        /// <summary>
        /// call the callbacks with message where its path matches the template
        /// </summary>
        /// <param name="message">a device message: {"path":...,"value":...}</param>
        /// <returns>1 if taken, 0 if not</returns>
        public ushort parse(String message)
        {
            ResponseStruct resp = read(message);
            // Unreadable text gives 0 and calls no callback.
            return resp == null ? (ushort)0 : route(resp);
        }

        /// <summary>
        /// hand message to every registered parser
        /// </summary>
        /// <param name="message">a device message: {"path":...,"value":...}</param>
        /// <returns>1 if any parser took it, 0 if none</returns>
        public static ushort dispatch(String message)
        {
            ResponseStruct resp = read(message);
            ushort taken = 0;
            if (resp == null) return taken;
            // Every matching parser gets the message, not just the first; taken stays 1 once any
            // matched.
            foreach (Parser p in registered)
            {
                if (p.route(resp) == 1) taken = 1;
            }
            return taken;
        }

        protected static ResponseStruct read(String message)
        {
            try
            {
                // Non-JSON text or a JSON value that is not an object throws here and ends as
                // null.
                JObject json = JObject.Parse(message);
                ResponseStruct resp = new ResponseStruct();
                // A missing path gives null, which route turns away.
                resp.path = (string)json["path"];
                JToken value = json["value"];
                // Compact JSON text that a Value class can deserialize; a missing value gives
                // null, a JSON null gives the text "null".
                resp.value = value == null ? null : value.ToString(Formatting.None);
                return resp;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot parse message. message= " + message);
                TdLogger.err("Parse Exception is: " + e.Message);
            }
            return null;
        }

        protected ushort route(ResponseStruct resp)
        {
            if (resp.path == null || !pattern.IsMatch(resp.path)) return 0;
            foreach (CallbackRegister.CallbackFunction fn in callbacks)
            {
                // Callbacks run in the order added; an exception from one skips the rest and
                // reaches the caller.
                fn(resp);
            }
            return 1;
        }
    }
}
