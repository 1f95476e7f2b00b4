using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace R4BAA_I_DeflateDonnees
{
    //Classe s'occupant des diverses méthodes de compression/décompression de données en DEFLATE via l'API .NET.
    public class DeflateDonnees
    {
        //Méthode statique permettant de compresser des données en DEFLATE avec la classe System.IO.Compression.DeflateStream.
        public static byte[] Compresser(byte[] donneesBrutes)
        {
            // The inner using must close the DeflateStream before ToArray is read: disposing
            // flushes the final compressed block, so reading earlier would yield truncated,
            // undecodable output. ToArray still works after the MemoryStream is closed by the
            // DeflateStream. A null input throws on Length; an empty array still gives a short
            // valid DEFLATE stream.
            byte[] donneesCompressees;

            //On déclare un flux vers un tableau de données.
            using (MemoryStream sortieFlux = new MemoryStream())
            {
                //Dans l'instruction using, on déclare un second flux vers le premier flux, pour pouvoir modifier les données à la volée.
                using (DeflateStream compresseurDeflate = new DeflateStream(sortieFlux, CompressionMode.Compress))
                {
                    //On écrit les données brutes décompressées.
                    compresseurDeflate.Write(donneesBrutes, 0, donneesBrutes.Length);
                }

                //On récupère les données compressées ainsi obtenues.
                donneesCompressees = sortieFlux.ToArray();
            }

            //Et on retourne les données compressées.
            return donneesCompressees;
        }

        //Méthode statique permettant de décompresser des données en DEFLATE avec la classe System.IO.Compression.DeflateStream.
        public static byte[] Decompresser(byte[] donneesCompressees)
        {
            // Input must be raw DEFLATE without a zlib or GZip header; malformed data makes CopyTo
            // throw. The output is read only after the decompressor is disposed, and empty
            // compressed data gives an empty array.
            byte[] donneesDecompressees = null;

            //Ensuite, on déclare un flux vers un tableau de données.
            using (MemoryStream sortieFlux = new MemoryStream())
            {
                //Puis, à l'intérieur de l'instruction using, on déclare un flux de décompression qui lit les données compressées.
                using (DeflateStream decompresseurDeflate = new DeflateStream(new MemoryStream(donneesCompressees), CompressionMode.Decompress))
                {
                    //On décompresse depuis le flux de décompression vers sortieFlux ; MemoryStream hérite de la classe Stream, ce qu'attend la méthode d'instance CopyTo().
                    decompresseurDeflate.CopyTo(sortieFlux);
                }

                //Ensuite, on convertit le contenu de sortieFlux en tableau d'octets.
                donneesDecompressees = sortieFlux.ToArray();
            }

            return donneesDecompressees;
        }
    }
}
