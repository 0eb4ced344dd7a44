/*
 * Runs a background loop that rechecks the tokens of stored destinations once a day. Each pass
 * loads the destinations awaiting validation and sends them to the destination model for checking.
 * Each returned result becomes an update carrying validity, validation date and Selectable set to
 * true. The whole list is written back in one repository call. Errors are logged and end that
 * pass, but the loop keeps running.
 */
#nullable disable

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using EltaZa.Logging.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Destination;
using MideVio.Presenters.Common;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DorvoTix.Workers
{
    public class CheckTokenValidationWorker : BackgroundService
    {
        private readonly ILogger<CheckTokenValidationWorker> _logger;
        private readonly IDestinationRepository _destinationRepository;
        private readonly IDestinationModel _destinationModel;

        /// <summary>
        /// Resolves the repository and the model once, from a new scope; every pass reuses them.
        /// </summary>
        public CheckTokenValidationWorker(ILogger<CheckTokenValidationWorker> logger, IServiceScopeFactory scopeFactory)
        {
            _logger = logger;
            using var scope = scopeFactory.CreateScope();
            _destinationRepository = scope.ServiceProvider.GetRequiredService<IDestinationRepository>();
            _destinationModel = scope.ServiceProvider.GetRequiredService<IDestinationModel>();

        }
        protected async override Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation($"CheckTokenValidationWorker running at: {DateTimeOffset.Now}");
            // Each iteration starts a check and then waits 24 hours. Cancellation ends the wait
            // and with it the loop.
            while (!stoppingToken.IsCancellationRequested)
            {
                TokenValidationAsync();
                await Task.Delay(TimeSpan.FromHours(24), stoppingToken);
            }
        }

        private async void TokenValidationAsync()
        {
            try
            {
                List<UpdateDestinationDto> updateList = new List<UpdateDestinationDto>();
                var destinationsValid = await _destinationRepository.GetDestinationsValidationAsync();
                // An empty list skips both the model call and the repository update.
                if (destinationsValid.Count == 0) return;

                var result = await _destinationModel.CheckTokenValidation(destinationsValid);

                foreach (var destination in result)
                {
                    // DestinationId must parse as a GUID. Otherwise Guid.Parse throws
                    // FormatException, which the general catch logs, and no updates are written
                    // for that pass.
                    UpdateDestinationDto destinationDto = new UpdateDestinationDto
                    {
                        Id = Guid.Parse(destination.DestinationId),
                        IsTokenValid = destination.IsTokenValid,
                        DateOfValidation = destination.DateOfValidation,
                        Selectable = true,
                    };
                    updateList.Add(destinationDto);

                }

                // All results are sent together, so one bad entry above prevents every destination
                // from being updated.
                await _destinationRepository.UpdateDestinationValidationAsync(updateList);

            }
            catch (PbException pb)
            {
                _logger.LogError(pb.Message);
                Logger.Log(LogType.Error, $"Message:{pb.Message}\n{pb.Details}", ActionType.ExceptionOnCodes);

            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(TokenValidationAsync))}", ActionType.ExceptionOnCodes);

            }
        }
    }
}
