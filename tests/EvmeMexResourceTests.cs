using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class EvmeMexResourceTests
    {
        /// <summary>Every control and form whose designer reads its own resources can be built.</summary>
        [Fact]
        public void EveryResourceUsingControlConstructs()
        {
            // The render window's frame takes its material studio from the library object that the host made.
            Assert.Same(Studio.Render, EvmeMex.Globals.RenderController);
            var assembly = typeof(EvmeMex.IdCoder).Assembly;
            var names = assembly.GetManifestResourceNames();
            var built = assembly.GetTypes()
                .Where(t => typeof(Control).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Where(t => names.Contains("EvmeMex." + t.Name + ".resources"))
                .ToList();
            Assert.NotEmpty(built);
            foreach (Type type in built)
            {
                var control = (Control)Activator.CreateInstance(type);
                control.Dispose();
            }
        }
    }
}
