using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MenuTests : Play
    {
        [Fact]
        public void FirstStartWritesTheDefaults()
        {
            Start();
            Do("run 2");
            Assert.Equal(1, I("LANGUAGE"));
            Assert.Equal(80, I("SCREEN_RESOLUTION"));
            Assert.Equal(0, I("CONTROL"));
            Assert.Equal(1f, F("BENZIN"));
        }
    }
}
