using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class EanDataApi : ApiBase
    {
        public EanDataApi(string basePath) : base(basePath) { }

        public EanDataApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// Drops status code and headers. Use the WithHttpInfo variant when those are needed.
        /// </summary>
        public async Task<List<EanScanResult>> EanDataGetEanResultsAsync(string barcode) =>
            (await EanDataGetEanResultsAsyncWithHttpInfo(barcode)).Data;

        /// <summary>
        /// The barcode is sent as a query parameter. The body slot is null, as in every GET here.
        /// </summary>
        public Task<ApiResponse<List<EanScanResult>>> EanDataGetEanResultsAsyncWithHttpInfo(string barcode) =>
            this.Configuration.ApiClient.CallApiAsync<List<EanScanResult>>(this, Method.GET, "./api/v1/EanData/GetEanResults", null, ("barcode", barcode));
    }
}
