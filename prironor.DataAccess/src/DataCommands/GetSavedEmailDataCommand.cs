using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Loads the stored message body into the given saved message and returns that same DTO.
    /// </summary>
    public class GetSavedEmailDataCommand : DataCommandBase
    {
        private readonly EmailSavedMessageDto _messageDto;

        public GetSavedEmailDataCommand(EmailSavedMessageDto dto)
        {
            _messageDto = dto;
        }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            try
            {
                // The saved messages are read through their list procedure, which carries the body.
                var savedMessage = DataSvc.GetCollection<EmailSavedMessageDto>()
                                          .FirstOrDefault(m => m.BdataEmailId == _messageDto.BdataEmailId);

                if (savedMessage != null)
                {
                    _messageDto.BlobData = savedMessage.BlobData;
                }
            }
            catch (Exception ex)
            {
                return new DbError($"Unable to retrieve the saved message for ID {_messageDto.BdataEmailId}", ex);
            }

            return new Ok(_messageDto);
        }
    }
}
