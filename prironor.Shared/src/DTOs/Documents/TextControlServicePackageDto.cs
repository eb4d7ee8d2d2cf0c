/*
 * Bundles what a text control operation needs: the control, its mode, workspace and merge types,
 * and a callback that turns an output document into a result. All are fixed at construction except
 * the recipient list.
 */
using prironor.Enum;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using System;
using System.Collections.Generic;

namespace prironor.Shared.DTOs.Documents
{
    public class TextControlServicePackageDto
    {
        public TextControlServicePackageDto(ITextControl textControlObj, TextControlMode mode,
            WorkspaceTypeEnum workspaceType, MergeTypeEnum mergeType,
            Func<ITextControlOutputDocumentDto, prironor.Shared.Interfaces.Exceptions.IResult> outputFunc)
        {
            TextControlObj = textControlObj;
            ControlMode = mode;
            WorkspaceType = workspaceType;
            MergeType = mergeType;
            OutputFunc = outputFunc;
        }

        public TextControlMode ControlMode { get; }
        public ITextControl TextControlObj { get; }
        public WorkspaceTypeEnum WorkspaceType { get; }
        public MergeTypeEnum MergeType { get; }
        public Func<ITextControlOutputDocumentDto, prironor.Shared.Interfaces.Exceptions.IResult> OutputFunc { get; }
        /// <summary>
        /// Has no value until assigned, since the constructor does not set it.
        /// </summary>
        public List<IQuickSearchResultDto> RecipientList { get; set; }
    }
}
