/*
 * Holds one page of grid rows together with the paging numbers needed to show it.
 */
using System.Collections.Generic;

namespace DORDANOR.WebClient.Models
{
    public class GridViewModel<T>
    {
        public int PageSize {get; set;}
        public int PageNumber {get; set;}
        public IEnumerable<T> Records {get; set;}
        public int TotalRecords {get; set;}
    }
}
