using System.Linq;
using Xunit;
using Zenrilin.Library.Model;
using Zenrilin.Library.TextGenerators;

namespace Zenrilin.Tests
{
    public class GeneratorTests
    {
        [Fact]
        public void GeneratesOneMorseDataPerSpeedForEveryType()
        {
            var data = Generator.GenerateMorseData(speed1Count: 20, delaySpeed1: 400, speed2Count: 20, delaySpeed2: 400, speed3Count: 20, delaySpeed3: 400);
            Assert.Equal(3, data.Count);
            foreach (var pair in data)
            {
                Assert.Equal(39, pair.Value.Count);
                Assert.Equal(Enumerable.Range(0, 39).Select(o => 20 + o * 10), pair.Value.Select(o => o.Speed));
            }
        }
    }
}
