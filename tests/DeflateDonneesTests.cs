/*
 * Tests that DeflateDonnees round-trips data through Compresser and Decompresser, decodes a raw
 * DEFLATE stream, and throws when two header bytes precede that stream.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace R4BAA_I_DeflateDonnees.Tests
{
    public class DeflateDonneesTests
    {
        //DEFLATE brut de "hello" tel que produit par zlib, sans en-tête.
        private static readonly byte[] helloDeflate = { 0xCB, 0x48, 0xCD, 0xC9, 0xC9, 0x07, 0x00 };

        [Fact]
        public void CompresserPuisDecompresserRendLesDonnees()
        {
            byte[] donneesBrutes = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("abcdef", 200)));
            byte[] donneesCompressees = DeflateDonnees.Compresser(donneesBrutes);

            Assert.True(donneesCompressees.Length < donneesBrutes.Length);
            Assert.Equal(donneesBrutes, DeflateDonnees.Decompresser(donneesCompressees));
            // Empty input must round-trip to an empty array, not fail.
            Assert.Empty(DeflateDonnees.Decompresser(DeflateDonnees.Compresser(new byte[0])));
        }

        [Fact]
        public void DecompresserLitLeDeflateDeZlib()
        {
            Assert.Equal("hello", Encoding.ASCII.GetString(DeflateDonnees.Decompresser(helloDeflate)));
        }

        [Fact]
        public void DecompresserRefuseUnEnTeteZlib()
        {
            // Decompresser must throw InvalidDataException on this stream, so it accepts
            // headerless data only.
            byte[] avecEnTete = new byte[] { 0x78, 0x9C }.Concat(helloDeflate).ToArray();
            Assert.Throws<InvalidDataException>(() => DeflateDonnees.Decompresser(avecEnTete));
        }
    }
}
