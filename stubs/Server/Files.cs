// Stand-in for the program's file store and the services around it: the upload handler (FileUpload.ashx) that takes
// 006's chunks, the images the RIA domain service uploads for a project or a user, the picker's list and delete of
// uploaded images (AuthenticationHelperService.asmx), a shared project's images (ProjectSharingService.svc), the RSS
// feed the dashboard reads (rss.xml in the data folder; an empty channel when there is none) and the outside FTP
// server that backups go to (TeldeRexFTPService.svc), which stands in as a folder per address and login. Every file is
// under the data folder's "files" folder and served at /files/<its path there>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Server
{
    public sealed partial class Store
    {
        /// <summary>The folder of the uploaded files under the data folder, for a path as the client names it (its parts sanitized).</summary>
        public string FilesFolder(params string[] path)
        {
            IEnumerable<string> parts = path.SelectMany(p => (p ?? "").Split('/', '\\', '?'))
                .Where(p => p.Length > 0 && p != "." && p != "..")
                .Select(p => string.Concat(p.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)));
            return Path.Combine(new[] { DataFolder, "files" }.Concat(parts).ToArray());
        }

        /// <summary>Writes the file (a name of one path part) into the folder, returning its path under "files" with '/'.</summary>
        public string SaveFile(string folder, string fileName, byte[] data, long offset)
        {
            string path = Path.Combine(folder, Path.GetFileName(FilesFolder(fileName)));
            Directory.CreateDirectory(folder);
            using (var file = new FileStream(path, offset == 0 ? FileMode.Create : FileMode.OpenOrCreate))
            {
                file.Position = offset;
                file.Write(data, 0, data.Length);
            }
            return Path.GetRelativePath(FilesFolder(), path).Replace('\\', '/');
        }

        /// <summary>The pieces of a large FTP backup received so far, by the backup's id.</summary>
        public readonly Dictionary<Guid, int> FtpBytesReceived = new Dictionary<Guid, int>();
    }

    public sealed class FileOperations : DomainOperations
    {
        /// <summary>Keeps an image of the project and answers the address it is served at.</summary>
        public string UploadImageToProject(int projectId, string fileName, byte[] image)
        {
            return SiteAddress + "files/" + Store.SaveFile(Store.FilesFolder("projects", projectId.ToString()), fileName, image, 0);
        }

        public string UploadImageToUser(Guid userId, string fileName, byte[] image)
        {
            return SiteAddress + "files/" + Store.SaveFile(Store.FilesFolder("users", userId.ToString()), fileName, image, 0);
        }
    }

    /// <summary>The picker's uploaded images (the folder the client names), AuthenticationHelperService.asmx.</summary>
    public sealed partial class AuthenticationHelperService
    {
        [OperationContract(Action = "http://tempuri.org/GetPrivateImageFileNames")]
        public ArrayOfString GetPrivateImageFileNames(string filePath)
        {
            lock (store)
            {
                string folder = store.FilesFolder(filePath);
                var names = new ArrayOfString();
                if (Directory.Exists(folder))
                    names.AddRange(Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                return names;
            }
        }

        [OperationContract(Action = "http://tempuri.org/DeletePrivateFile")]
        public bool DeletePrivateFile(string projectFileePath, string fileName)
        {
            lock (store)
            {
                string path = Path.Combine(store.FilesFolder(projectFileePath), Path.GetFileName(store.FilesFolder(fileName)));
                if (!File.Exists(path))
                    return false;
                File.Delete(path);
                return true;
            }
        }
    }

    [CollectionDataContract(Name = "ArrayOfString", Namespace = "http://tempuri.org/", ItemName = "string")]
    public sealed class ArrayOfString : List<string>
    {
    }

    /// <summary>ProjectSharingService.svc: the images of a project, named as the client names the project.</summary>
    [ServiceContract(Name = "IProjectSharingService", Namespace = "http://tempuri.org/")]
    public sealed class ProjectSharingService
    {
        private readonly Store store;

        public ProjectSharingService(Store store)
        {
            this.store = store;
        }

        [OperationContract(Action = "http://tempuri.org/IProjectSharingService/GetImageFiles", ReplyAction = "http://tempuri.org/IProjectSharingService/GetImageFilesResponse")]
        public List<UserImage> GetImageFiles(string projectId)
        {
            lock (store)
            {
                StoredProject project = store.Projects.FirstOrDefault(p => p.Name == projectId || p.Id.ToString() == projectId);
                string folder = project == null ? null : store.FilesFolder("projects", project.Id.ToString());
                return folder == null || !Directory.Exists(folder) ? new List<UserImage>()
                    : Directory.GetFiles(folder).Select(f => new UserImage { Name = Path.GetFileName(f), data = File.ReadAllBytes(f) }).ToList();
            }
        }
    }

    [DataContract(Name = "UserImage", Namespace = "http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class UserImage
    {
        [DataMember]
        public string Name;

        [DataMember]
        public byte[] data;
    }

    /// <summary>
    /// The outside FTP server backups go to, standing in as a folder per address and login (ftp/&lt;address&gt;/&lt;login&gt;
    /// under the data folder): a file saved there can be read back by the same address and login.
    /// </summary>
    [ServiceContract(Name = "TeldeRexFTPService", Namespace = "")]
    public sealed class TeldeRexFTPService
    {
        private readonly Store store;

        public TeldeRexFTPService(Store store)
        {
            this.store = store;
        }

        /// <summary>A connection needs an address and a login; a failure answers a fault.</summary>
        [OperationContract(Action = "urn:TeldeRexFTPService/TestFtp", ReplyAction = "urn:TeldeRexFTPService/TestFtpResponse")]
        public void TestFtp(string login, string password, string adress)
        {
            Folder(login, adress);
        }

        [OperationContract(Action = "urn:TeldeRexFTPService/SaveFileOnFTP", ReplyAction = "urn:TeldeRexFTPService/SaveFileOnFTPResponse")]
        public void SaveFileOnFTP(Guid fileId, string fileName, byte[] file, string login, string password, string adress)
        {
            lock (store)
                File.WriteAllBytes(Path.Combine(Folder(login, adress), FileName(fileName)), file);
        }

        /// <summary>One part of a file of maxSize bytes sent in parts of PartLength; the file is complete with its last byte.</summary>
        [OperationContract(Action = "urn:TeldeRexFTPService/SaveBigFileOnFTP", ReplyAction = "urn:TeldeRexFTPService/SaveBigFileOnFTPResponse")]
        public int SaveBigFileOnFTP(Guid fileId, string fileName, int packageNumber, byte[] file, int maxSize, string login, string password, string adress)
        {
            lock (store)
            {
                string folder = Folder(login, adress), part = Path.Combine(folder, fileId.ToString("N") + ".part");
                using (var stream = new FileStream(part, FileMode.OpenOrCreate))
                {
                    stream.Position = (long)packageNumber * PartLength;
                    stream.Write(file, 0, file.Length);
                }
                int received;
                store.FtpBytesReceived.TryGetValue(fileId, out received);
                store.FtpBytesReceived[fileId] = received += file.Length;
                if (received >= maxSize)
                {
                    File.Move(part, Path.Combine(folder, FileName(fileName)), true);
                    store.FtpBytesReceived.Remove(fileId);
                }
                return packageNumber;
            }
        }

        /// <summary>The file as text (a project's JSON); a missing file answers a fault.</summary>
        [OperationContract(Action = "urn:TeldeRexFTPService/GetFileFromFTP", ReplyAction = "urn:TeldeRexFTPService/GetFileFromFTPResponse")]
        public string GetFileFromFTP(string fileName, string login, string password, string adress)
        {
            lock (store)
                return File.ReadAllText(Path.Combine(Folder(login, adress), FileName(fileName)), Encoding.UTF8);
        }

        /// <summary>The length of the parts 001's FTPServiceFactory sends a large file in.</summary>
        private const int PartLength = 16000;

        private string Folder(string login, string adress)
        {
            if (string.IsNullOrWhiteSpace(adress) || string.IsNullOrWhiteSpace(login))
                throw new FaultException("The FTP server " + adress + " cannot be reached with the login " + login + ".");
            string folder = Path.Combine(store.DataFolder, "ftp", FileName(adress), FileName(login));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string FileName(string name)
        {
            return string.Concat(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
        }
    }

    public static class Files
    {
        /// <summary>The upload handler, the files it keeps and the RSS feed.</summary>
        public static void Map(WebApplication app)
        {
            // POST /Services/FileUpload.ashx?fileName=..&path=..&offset=..&last=..: a chunk written at its offset; the answer is the saved path.
            app.MapPost("/Services/FileUpload.ashx", async (HttpContext context, Store store) =>
            {
                var body = new MemoryStream();
                await context.Request.Body.CopyToAsync(body);
                string fileName = context.Request.Query["fileName"], path = context.Request.Query["path"];
                lock (store)
                {
                    long offset;
                    long.TryParse(context.Request.Query["offset"], out offset);
                    return Results.Text(store.SaveFile(store.FilesFolder(path), fileName, body.ToArray(), offset));
                }
            });
            app.MapGet("/files/{**path}", (string path, Store store) =>
            {
                string file = store.FilesFolder(path);
                return File.Exists(file) ? Results.File(file, "application/octet-stream") : Results.NotFound();
            });
            // The address the picker shows an uploaded image at: PrivateProject<user id>/<project id>/<file> of the picker's folder.
            // The client puts it after the site address with a slash of its own (".../" + "/telderex/..."), which a path takes as one.
            app.Use((context, next) =>
            {
                if (context.Request.Path.Value.StartsWith("//"))
                    context.Request.Path = new PathString(context.Request.Path.Value.Substring(1));
                return next();
            });
            app.UseRouting();
            app.MapGet("/telderex/{owner}/{projectId}/{file}", (string owner, string projectId, string file, Store store) =>
            {
                string path = Path.Combine(store.FilesFolder("App", "telderex", owner.Replace("PrivateProject", ""), projectId, "Image", "Preview"), Path.GetFileName(store.FilesFolder(file)));
                return File.Exists(path) ? Results.File(path, "application/octet-stream") : Results.NotFound();
            });
            app.MapGet("/rss.xml", (Store store) =>
            {
                string feed = Path.Combine(store.DataFolder, "rss.xml");
                return File.Exists(feed) ? Results.File(feed, "application/rss+xml")
                    : Results.Text("<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>TeldeRex</title></channel></rss>", "application/rss+xml");
            });
        }
    }
}
