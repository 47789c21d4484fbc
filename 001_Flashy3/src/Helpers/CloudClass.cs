using System;
using Azure.Storage.Blobs;
using Azure.Storage.Sas;

namespace Flashy3.Helpers
{
    /// <summary>
    /// Reaches the app's blob container, made from the connection-string setting, and hands out
    /// links to single blobs so the app never carries the account key in a URI.
    /// </summary>
    public class CloudClass
    {
        /// <summary>
        /// The storage account the blobs live in. The development setting is the storage emulator
        /// on this machine.
        /// </summary>
        public static string ConnectionString { get; set; } = "UseDevelopmentStorage=true";

        /// <summary>The container that holds every blob the app reads.</summary>
        public const string ContainerName = "flashy3";

        /// <summary>
        /// Returns a read-only SAS URI for the named blob, valid for an hour, so images, videos,
        /// PDFs and JSON files can be fetched over plain HTTP.
        /// </summary>
        public string GetBlobSasUri(string blobName)
        {
            BlobClient blob = new BlobContainerClient(ConnectionString, ContainerName).GetBlobClient(blobName);
            return blob.GenerateSasUri(BlobSasPermissions.Read, DateTimeOffset.UtcNow.AddHours(1)).ToString();
        }
    }
}
