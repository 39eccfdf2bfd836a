/*
 * Deserializes one sample message per value class and checks the typed result: JSON true is
 * expected as 1 on the u-prefixed members, deserialize returns 1 on success and 0 on malformed
 * text, and ErrorsHandler returns an object or null instead.
 */
using libEvnenix.json.errors;
using libEvnenix.json.images;
using libEvnenix.json.infos;
using libEvnenix.json.inputs;
using libEvnenix.json.layers;
using libEvnenix.json.masterPresets;
using libEvnenix.json.monitoring;
using libEvnenix.json.presets;
using libEvnenix.json.screens;
using Xunit;

namespace libEvnenix.Tests
{
    public class ValueTests
    {
        [Fact]
        public void inputs()
        {
            InputPlugStatusValue plug = new InputPlugStatusValue();
            // Nested objects map to nested props, as in signal.props; formatWidth is read but not
            // checked.
            Assert.Equal(1, plug.deserialize("{\"props\":{\"isAvailable\":true},\"signal\":{\"props\":{\"syncPolV\":true,\"formatWidth\":1920}}}"));
            Assert.Equal(1, plug.value.props.uIsAvailable);
            Assert.Equal(1, plug.value.signal.props.uSyncPolV);
        }

        [Fact]
        public void layers()
        {
            LayerBorderValue border = new LayerBorderValue();
            Assert.Equal(1, border.deserialize("{\"opacity\":50,\"style\":[\"SOLID\",\"ROUNDED_CORNER\"]}"));
            // ROUNDED matches the ROUNDED_CORNER entry, so the test expects hasStyle to accept
            // part of a style name, not only an exact one.
            Assert.Equal(1, border.hasStyle("ROUNDED"));
            Assert.Equal(0, border.hasStyle("DASHED"));
            // Deserializing again with no style array must clear the earlier styles, so SOLID is
            // no longer found.
            border.deserialize("{\"opacity\":50}");
            Assert.Equal(0, border.hasStyle("SOLID"));
        }

        [Fact]
        public void images()
        {
            ImageStatusValue status = new ImageStatusValue();
            Assert.Equal(1, status.deserialize("{\"props\":{\"isValid\":true,\"isUsed\":true}}"));
            Assert.Equal(1, status.value.props.uIsValid);
            Assert.Equal(1, status.value.props.uIsUsed);
        }

        [Fact]
        public void monitoring()
        {
            MonitoringStatusValue status = new MonitoringStatusValue();
            Assert.Equal(1, status.deserialize("{\"isBusy\":true,\"lock\":\"LOCKED\",\"isValid\":\"VALID\"}"));
            Assert.Equal(1, status.value.uIsBusy);
            // lock is a C# keyword, hence the @ prefix; string fields such as this one keep the
            // device's text as given.
            Assert.Equal("LOCKED", status.value.@lock);
        }

        [Fact]
        public void presets()
        {
            ScreenPresetValue preset = new ScreenPresetValue();
            Assert.Equal(1, preset.deserialize("{\"label\":\"show\",\"xErase\":true}"));
            Assert.Equal(1, preset.value.uxErase);

            MasterPresetBankValue bank = new MasterPresetBankValue();
            Assert.Equal(1, bank.deserialize("{\"isValid\":true,\"screenFilter\":[\"S1\",\"S2\"]}"));
            Assert.Equal(1, bank.value.uIsValid);
            Assert.Equal(2, bank.value.getScreenFilterCount());
            // The second message has no screenFilter, and the count is expected to fall to 0
            // rather than keep the earlier 2.
            bank.deserialize("{\"isValid\":false}");
            Assert.Equal(0, bank.value.getScreenFilterCount());
        }

        [Fact]
        public void screens()
        {
            ScreenStatusValue status = new ScreenStatusValue();
            // sizeH sits two levels down, under size.props.
            Assert.Equal(1, status.deserialize("{\"props\":{\"isStacked\":true},\"size\":{\"props\":{\"sizeH\":3840}}}"));
            Assert.Equal(1, status.value.props.uIsStacked);
            Assert.Equal(3840, status.value.size.props.sizeH);

            ScreenControlValue control = new ScreenControlValue();
            Assert.Equal(1, control.deserialize("{\"props\":{\"label\":\"Main\"}}"));
            Assert.Equal("Main", control.value.props.label);
        }

        [Fact]
        public void informations()
        {
            InformationsValue infos = new InformationsValue();
            Assert.Equal(1, infos.deserialize("{\"isOutdated\":true,\"updater\":\"idle\"}"));
            Assert.Equal(1, infos.value.uIsOutdated);
        }

        [Fact]
        public void errors()
        {
            ErrorsHandler handler = ErrorsHandler.deserialize("{\"error\":{\"code\":\"404\",\"message\":\"not found\"}}");
            // The code stays a string, since it is quoted in the message.
            Assert.Equal("404", handler.error.code);
            Assert.Equal("not found", handler.error.message);
        }

        [Fact]
        public void malformedJsonGivesZero()
        {
            // Truncated or non-JSON text gives 0 instead of throwing.
            Assert.Equal(0, new ScreenStatusValue().deserialize("{\"props\":"));
            Assert.Equal(0, new InputStatusValue().deserialize("not json"));
            // ErrorsHandler signals the same failure with null, which is why Program checks for
            // null before reading error.
            Assert.Null(ErrorsHandler.deserialize("{\"error\":"));
        }
    }
}
