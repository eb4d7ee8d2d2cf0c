/*
 * Lets a user enter name parts and a company name, then shows how each of a fixed set of format
 * strings renders them. InitializeForm wires the Generate button, resolves the name helper through
 * MefService and builds the format list. The click handler copies the text boxes into a MemberDto
 * and writes one "format: result" line per format into the read-only results box.
 */
namespace prironor.Client.Common.Views;

using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;

using System;
using System.Collections.Generic;
using System.Text;
using prironor.Mef;

public partial class NameTesterView : ViewBase
{
    private INameHelper _nameHelperSvc;
    /// <summary>
    /// Its order is the order of lines in the output.
    /// </summary>
    private List<string> _formatList;
    
    public NameTesterView()
    {
        InitializeComponent();
    }

    protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
    {
        // The handler is attached only here, so clicks reach it only after InitializeForm has run.
        this.btnGenerate.Click += this.BtnGenerate_Click;

        this._nameHelperSvc = MefService.GetExportedValue<INameHelper>();

        this.SetNameFormatList();

        return new Ok();
    }

    private void BtnGenerate_Click(object sender, EventArgs e)
    {
        // Box text is copied unchanged, including empty strings.
        MemberDto nameDto = new()
        {
            NamePrefix = this.tbNamePrefix.Text,
            FirstName = this.tbFirstName.Text,
            MiddleName = this.tbMiddleName.Text,
            LastName = this.tbLastName.Text,
            NameSuffix = this.tbNameSuffix.Text,
            CompanyName = this.tbCompanyName.Text
        };

        StringBuilder sbResponse = new();

        // Loop through the formats and generate the output for each 
        foreach (var format in this._formatList)
        {
            var results = this._nameHelperSvc.GetNameForFormat(nameDto, format);
            // For format "fl", the line is "fl: " followed by the helper's result.
            sbResponse.AppendLine($"{format}: {results}");
        }

        // Add the response to the results textbox
        this.tbResults.Text = sbResponse.ToString();
    }


    private void SetNameFormatList()
    {
        // Each string goes to GetNameForFormat as is, so adding one adds an output line.
        this._formatList = new List<string>
        {
            "c.lpfms"
            ,"lpfms"
            ,"lpfms.c"
            ,"lpfs"
            ,"fl"
            ,"fl.c"
            ,"lf"
            ,"lf.c"
            ,"fml"
            ,"fmls"
            ,"fls"
            ,"c.lfm"
            ,"lfm"
            ,"lfm.c"
            ,"lfms"
            ,"pfls"
            ,"pfmls"
            ,"c.pfmls"
            ,"pfmls.c"
        };
    }

}
