/*
 * Declares reads of a company's main style and logo, and reading, setting and deleting its UI
 * styles by int uistyleid.
 */
using Zenlanix.Fleet.Services.Style;

namespace Zenlanix.Fleet.Services.Styles {
    public interface IStyleProvider {

        MainStyle GetMainStyle(string companyid);
        byte[] GetLogoInMainStyle(string companyid, int type);

        CustUIStyle GetDefaultUIStyle(string companyid, int uistyleid);
        CustUIStyleList GetCompanyUIStyles(string companyid);
        void SetCompanyUIStyle(string companyid, CustUIStyle uistyle);
        void DeleteCompanyUIStyle(string companyid, int uistyleid);

    }

}
