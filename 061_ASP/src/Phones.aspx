<%@ Page Language="C#" CodeFile="Phones.aspx.cs" Inherits="User_Tabs_OnPremisesAd_Phones"  EnableViewState="false" %>

<div data-parent-id="<%= 1 %>" data-id="<%= 3 %>" class="userdataTab">
    <div class="cbar" style="margin-left: 0px; margin-bottom: 0px; margin-top: -1px;">
        <img src="<%= LS.General.PathPrefix() %>images/<%:LS.Enums.OnPremisesAdUserDataTypeMethods.GetIcon(LS.Enums.OnPremisesAdUserDataType.Phone) %>" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;
        Active Directory Phone Information
        <span id="lastuserscan" class="lastuserscan">
            <%if (AdUser != null)
              { %>
                <%if (AdUser.LastChanged != null)
                  { %>
                &nbsp;-&nbsp;
                Last scan attempt:&nbsp;<%: ((DateTime)AdUser.LastChanged).ToString(LS.User.Current().DateTimeFormat) %>
                <% } %>
            <% } %>
        </span>
    </div>
    <%if (UserPhoneData.Rows.Count > 0)
        {%>
        <div class="inline-block">
            <table width="100%" border="0" cellpadding="2" cellspacing="0" class="tabTable">
                <%foreach (var prop in PhoneTypes)
                {
                    if (UserPhoneData.Rows.Count > 0 && !String.IsNullOrEmpty(UserPhoneData.Rows[0][prop.Item1].ToString()) || PhoneList.Any(x => x.TypeId == (int)prop.Item2))
                    {%>
                        <tr>
                            <td width="95" align="right" valign="top" style="white-space: nowrap;"><strong><%:LS.Extensions.EnumExtension.GetDescription(prop.Item2) %>(s):</strong>&nbsp;</td>
                            <td align="left" class="stippel">
                                <%if (UserPhoneData.Rows.Count > 0 && !String.IsNullOrEmpty(UserPhoneData.Rows[0][prop.Item1].ToString()))
                                    { %>
                                        <%= CallToType.Contains(prop.Item2) ? MakeCallTo(UserPhoneData.Rows[0][prop.Item1].ToString()) : System.Web.HttpUtility.HtmlEncode(UserPhoneData.Rows[0][prop.Item1])%>
                                    <br/>
                                <% } %>

                                <% foreach (var adprop in PhoneList.Where(x => x.TypeId == (int)prop.Item2))
                                    { %>
                                        <%= CallToType.Contains(prop.Item2) ? MakeCallTo(adprop.Value) : System.Web.HttpUtility.HtmlEncode(adprop.Value)%>
                                    <br/>  
                                <% } %>
                            </td>
                        </tr>
                    <% }
                } %>

                <%if (UserPhoneData.Rows.Count > 0 && !String.IsNullOrEmpty(UserPhoneData.Rows[0]["Info"].ToString()))
                { %>
                    <tr>
                        <td width="95" align="right" valign="top"><strong>Notes:</strong>&nbsp;</td>
                        <td align="left" class="stippel" style="word-break:break-all;max-width:500px;"><%:UserPhoneData.Rows[0]["Info"] %></td>
                    </tr>
                <% } %>
            </table>
        </div>
   <% } %>
    
</div>
