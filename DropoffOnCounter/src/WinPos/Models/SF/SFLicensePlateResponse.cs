/*
 * Maps a JSON response envelope and its nested types. It holds a success flag, an error message
 * and a request id, plus an obj block with file type, system and template codes and a list of
 * files. Each file has area, page, sequence, size, token and url values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WinPos.Models.SF
{
    public class SFLicensePlateResponse
    {
        /// <summary>
        /// Newtonsoft leaves Obj null when the key is absent, so check it before reading Files.
        /// </summary>
        [JsonProperty("obj")]
        public SFLicenseObjModel Obj { get; set; }

        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }

        [JsonProperty("requestId")]
        public string RequestId { get; set; }

        /// <summary>
        /// Success stays false when the key is missing.
        /// </summary>
        [JsonProperty("success")]
        public bool Success { get; set; }
    }

    public class SFLicenseObjModel
    {
        [JsonProperty("fileType")]
        public string FileType { get; set; }

        /// <summary>
        /// Each entry describes one file, and the page and sequence numbers distinguish the
        /// entries.
        /// </summary>
        [JsonProperty("files")]
        public List<SFLicenseFilesModel> Files { get; set; }

        [JsonProperty("sysCode")]
        public string SysCode { get; set; }

        [JsonProperty("templateCode")]
        public string TemplateCode { get; set; }
    }
    public class SFLicenseFilesModel
    {
        [JsonProperty("areaNo")]
        public int AreaNo { get; set; }
        [JsonProperty("documentSize")]
        public int DocumentSize { get; set; }
        [JsonProperty("pageCount")]
        public int PageCount { get; set; }

        [JsonProperty("pageNo")]
        public int PageNo { get; set; }

        [JsonProperty("seqNo")]
        public int SeqNo { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
