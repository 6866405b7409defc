/*
 * Tests HotKey without registering anything with Windows: one raises press by calling onPressed
 * directly, and the other checks that id, equality and hash code follow the modifier and key pair.
 */
using System;
using Xunit;

namespace HotKeys.Tests
{
    public class HotKeyTests
    {
        [Fact]
        public void PressCallsEachHandlerWithTheHotKeyAndTheTime()
        {
            HotKey hotKey = new HotKey(ModifierKeys.Control | ModifierKeys.Shift, Keys.N);
            int calls = 0;
            // The handler checks that e.dateTime falls between this time and its own call.
            DateTime before = DateTime.Now;
            hotKey.press += (sender, e) =>
            {
                calls++;
                Assert.Same(hotKey, sender);
                Assert.Same(hotKey, e.hotKey);
                Assert.InRange(e.dateTime, before, DateTime.Now);
            };
            // A second handler shows that onPressed reaches every subscriber, so calls must end at
            // 2.
            hotKey.press += (sender, e) => calls++;

            hotKey.onPressed();

            Assert.Equal(2, calls);
            // The expected text has two spaces before the key.
            Assert.Equal("Control, Shift  N", hotKey.ToString());
        }

        [Fact]
        public void IdAndEqualityFollowTheModifierKeyPair()
        {
            HotKey controlShiftN = new HotKey(ModifierKeys.Control | ModifierKeys.Shift, Keys.N);
            HotKey same = new HotKey(ModifierKeys.Control | ModifierKeys.Shift, Keys.N);
            HotKey controlN = new HotKey(ModifierKeys.Control, Keys.N);
            HotKey controlShiftK = new HotKey(ModifierKeys.Control | ModifierKeys.Shift, Keys.K);

            // calculateId must give the same id without an instance.
            Assert.Equal(1254, controlShiftN.id);
            Assert.Equal(controlShiftN.id, HotKey.calculateId(ModifierKeys.Control | ModifierKeys.Shift, Keys.N));
            Assert.NotEqual(controlN.id, controlShiftN.id);
            Assert.NotEqual(controlShiftK.id, controlShiftN.id);

            Assert.True(controlShiftN.Equals(same));
            Assert.True(controlShiftN.Equals((object)same));
            Assert.Equal(controlShiftN.GetHashCode(), same.GetHashCode());
            Assert.False(controlShiftN.Equals(controlN));
            Assert.False(controlShiftN.Equals(controlShiftK));
            // Equals must return false, not throw, for null and for an object that is not a
            // HotKey.
            Assert.False(controlShiftN.Equals((HotKey)null));
            Assert.False(controlShiftN.Equals("Control, Shift  N"));
        }
    }
}
