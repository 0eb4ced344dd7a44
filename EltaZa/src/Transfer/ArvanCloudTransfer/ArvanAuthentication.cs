/*
 * Builds an S3 client for the given endpoint from an access key and a secret key, and rejects
 * empty keys before building it. Any exception thrown inside the method is rethrown as a
 * PbException. The caller receives the client and owns it from then on.
 */
using Amazon.Runtime;
using Amazon.S3;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Transfer.ArvanCloudTransfer
{
    public class ArvanAuthentication
    {
        public IAmazonS3 Authenticate(string accessKey, string secretKey, string endpointUrl)
        {
            try
            {
                // The key checks throw inside the try block, so their exceptions also go through
                // the catch clauses below.
                if (string.IsNullOrEmpty(accessKey))
                {
                    throw new PbException("Error when access key is null or empty");
                }

                if (string.IsNullOrEmpty(secretKey))
                {
                    throw new PbException("Error when secret key is null or empty");
                }

                // دریافت کاربر
                var awsCredentials = new BasicAWSCredentials(accessKey, secretKey);

                // تولید کلاینت
                var clientConfig = new AmazonS3Config { ServiceURL = endpointUrl };

                // Only the client object is built here and no request is sent, so wrong keys or a
                // bad endpoint only show up on the caller's first request.
                AmazonS3Client s3Client = new AmazonS3Client(awsCredentials, clientConfig);
                return s3Client;
            }
            catch (AmazonS3Exception ex)
            {
                throw new PbException("Error occured while Authentication: " + ex.Message);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:Authenticate\nMethod: " + Utils.GetActualAsyncMethodName(nameof(Authenticate)));
            }
        }
    }
}
