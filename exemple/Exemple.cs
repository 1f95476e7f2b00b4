/*
 * Round-trips the file named by the first argument through DeflateDonnees compression and
 * decompression, then prints both sizes and whether the bytes came back unchanged.
 */
#:project ../src/R4BAA_I_DeflateDonnees.csproj
using System;
using System.IO;
using System.Linq;
using R4BAA_I_DeflateDonnees;

//On lit le fichier donné, on le compresse puis on le décompresse.
byte[] donneesBrutes = File.ReadAllBytes(args[0]);
byte[] donneesCompressees = DeflateDonnees.Compresser(donneesBrutes);
byte[] donneesDecompressees = DeflateDonnees.Decompresser(donneesCompressees);

Console.WriteLine($"Taille d'origine : {donneesBrutes.Length} octets");
Console.WriteLine($"Taille compressée : {donneesCompressees.Length} octets");
// SequenceEqual checks length and every byte in order.
Console.WriteLine($"Données identiques après décompression : {(donneesDecompressees.SequenceEqual(donneesBrutes) ? "oui" : "non")}");
