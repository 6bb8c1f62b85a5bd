using System.Windows;
using PathOperations;
using Xunit;

namespace Tests
{
    // Only WindowsBase runs under Mono, so OfsetPath (Path, Geometry) is not tested here.
    public class OfsetTests
    {
        [Fact]
        public void PerpendicularVectorTurnsAQuarterAndKeepsTheLength()
        {
            Assert.Equal(new Vector(-4, 3), Ofset.PerpendicularVector(new Vector(3, 4)));
        }
    }
}
