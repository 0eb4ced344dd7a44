/*
 * Saves Docker images as tar files under an "Image" subfolder of a given directory, and lists the
 * repo tags that can be passed in as image names. ImagesListAsync gathers tags from every image on
 * the daemon. GetBackupImage turns each name into a file name and streams the Docker save output
 * into that file, one image after another. Every failure is rethrown as PbException carrying the
 * message and the full exception text.
 */
using Docker.DotNet;
using Docker.DotNet.Models;
using SelbeRio.Exceptions;

namespace EltaZa.Backup.Docker;

public class ImagesBackup
{
    public async Task GetBackupImage(DockerClient client, List<string> images,string directoryPath)
    {
        var directoryPathImage = Path.Combine(directoryPath, "Image");
        // ایجاد پوشه برای ذخیره تصاویر
        Directory.CreateDirectory(directoryPathImage);
        try
        {
            foreach (var s in images)
            {
                // Slashes and colons become underscores, so "repo/app:latest" is saved as
                // "repo_app_latest.tar".
                string imageNamePath = s.Replace("/", "_").Replace(":", "_") + ".tar"; // نام فایل تصویر
                string imagePath = Path.Combine(directoryPathImage, imageNamePath); // مسیر ذخیره تصویر
                // Saves are awaited in turn, and an exception stops the loop, leaving any tar
                // files already written on disk.
                await SaveDockerImageAsync(client, s, imagePath); // ذخیره تصویر
            }
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"{ex}");
        }
    }
    private async Task SaveDockerImageAsync(DockerClient client, string imageName, string savePath)
    {
        try
        {
            // A default token never signals cancellation, so the save and the copy run to
            // completion or fail.
            CancellationToken cancellationToken = new CancellationToken();
            using Stream imageStream = await client.Images.SaveImageAsync(imageName, cancellationToken);
            // نوشتن استریم به فایل
            using FileStream fileStream = File.Create(savePath);
            // Both streams are disposed when the method returns, through their using declarations.
            await imageStream.CopyToAsync(fileStream, 81920, cancellationToken); // کپی استریم به فایل


        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"{ex}");

        }
    }
    public async Task<List<string>> ImagesListAsync(DockerClient client)
    {
        try
        {
            // With All set, intermediate images are listed as well; images without RepoTags are
            // skipped below, and an image with several tags adds each one.
            var images = await client.Images.ListImagesAsync(new ImagesListParameters() { All = true });
            List<string> list = new List<string>();
            if (!images.Any())
            {
                return list;
            }
            foreach (var image in images)
            {
                if (image.RepoTags != null)
                {
                    list.AddRange(image.RepoTags);
                }

            }
            return list;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"{ex}");
        }
    }
}
