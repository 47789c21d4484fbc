// Uploads every file in seed/ into the app's container on the emulator; the file name is the blob name.
const fs = require("fs");
const path = require("path");
const { BlobServiceClient } = require("@azure/storage-blob");

(async () => {
  const container = BlobServiceClient.fromConnectionString("UseDevelopmentStorage=true").getContainerClient("flashy3");
  await container.createIfNotExists();
  const dir = path.join(__dirname, "seed");
  for (const name of fs.readdirSync(dir))
    await container.getBlockBlobClient(name).uploadFile(path.join(dir, name));
})();
