/*
 * Checks how messages reach callbacks through the shared static list of registered parsers: a
 * matching path runs its callback, non-matching or unreadable messages give 0, a parser kept out
 * of the list is reached only by calling parse on it, and a second callback joins the first on one
 * parser.
 */
using System.Collections.Generic;
using libEvnenix.json.screens;
using libEvnenix.parser;
using Xunit;

namespace libEvnenix.Tests
{
    // Parsers stay registered for the whole run: each test has its own paths.
    public class CallbackTests
    {
        /// <summary>
        /// Builds a register whose callback appends the tag plus the path to got, so a test reads
        /// which callbacks ran, and in what order, from that list.
        /// </summary>
        static CallbackRegister register(string template, bool registerFlag, List<string> got, string tag)
        {
            CallbackRegister reg = new CallbackRegister();
            if (registerFlag) reg.addParserTemplate(template);
            else reg.addParserTemplateNoRegister(template);
            reg.parserFn = resp => got.Add(tag + resp.path);
            return reg;
        }

        [Fact]
        public void dispatchHandsAMatchingMessageToItsCallback()
        {
            ScreenStatusValue status = new ScreenStatusValue();
            CallbackRegister reg = new CallbackRegister();
            reg.addParserTemplate("match.screens.*.status");
            reg.parserFn = resp => status.deserialize(resp.value);

            // The callback gets resp.value as the text {"props":{...}} and deserializes it, and
            // the asserts expect JSON true back as 1.
            Assert.Equal(1, Parser.dispatch("{\"path\":\"match.screens.2.status\",\"value\":{\"props\":{\"isStacked\":true,\"layerCount\":4}}}"));
            Assert.Equal(1, status.value.props.uIsStacked);
            Assert.Equal(4, status.value.props.layerCount);
        }

        [Fact]
        public void otherPathsAndNonJsonAreNotTaken()
        {
            List<string> got = new List<string>();
            register("other.screens.*.status", true, got, "");

            // The template becomes ^other\.screens\.[^.]+\.status\z, so * cannot span two segments
            // and no trailing segment is allowed, while the escaped dot rejects otherX; a message
            // without a path and a non-JSON line also give 0, the latter after read logs the
            // failure.
            Assert.Equal(0, Parser.dispatch("{\"path\":\"other.screens.2.3.status\",\"value\":{}}"));
            Assert.Equal(0, Parser.dispatch("{\"path\":\"other.screens.2.status.x\",\"value\":{}}"));
            Assert.Equal(0, Parser.dispatch("{\"path\":\"otherXscreens.2.status\",\"value\":{}}"));
            Assert.Equal(0, Parser.dispatch("{\"value\":{}}"));
            Assert.Equal(0, Parser.dispatch("other.screens.2.status"));
            Assert.Empty(got);
        }

        [Fact]
        public void noRegisterTemplateIsReachedOnlyByItsParser()
        {
            List<string> got = new List<string>();
            CallbackRegister reg = register("hidden.*", false, got, "");
            string message = "{\"path\":\"hidden.1\",\"value\":{}}";

            Assert.Equal(0, Parser.dispatch(message));
            Assert.Empty(got);
            // parse bypasses the registered list, so the hidden parser still matches hidden.1 and
            // runs its callback.
            Assert.Equal(1, reg.parserList[0].parse(message));
            Assert.Equal(new[] { "hidden.1" }, got);
        }

        [Fact]
        public void parserFnSetTwiceGivesOneParserCallingBoth()
        {
            List<string> got = new List<string>();
            CallbackRegister reg = register("twice.*", true, got, "a:");
            reg.parserFn = resp => got.Add("b:" + resp.path);

            Assert.Single(reg.parserList);
            Assert.Equal(1, Parser.dispatch("{\"path\":\"twice.1\",\"value\":{}}"));
            Assert.Equal(new[] { "a:twice.1", "b:twice.1" }, got);
        }
    }
}
