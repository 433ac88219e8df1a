// Stand-in SMTP server for the registration mails, built on the SmtpServer package: it listens on
// 127.0.0.1 port 587, offers STARTTLS with a self-signed certificate that it makes at start (and
// writes to CertificatePath for the device to trust), accepts each mail and prints it.
// The package's parser refuses '_' in a domain, which the game's sender address has, so the
// connection reads it as '-' in the MAIL and RCPT commands; the mail's own headers keep it.
using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipelines;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using SmtpServer;
using SmtpServer.ComponentModel;
using SmtpServer.IO;
using SmtpServer.Net;
using SmtpServer.Protocol;
using SmtpServer.Storage;

public class MailServer : MessageStore
{
    public static readonly string CertificatePath = Path.Combine(Path.GetTempPath(), "mailserver.cer");

    /// <summary>The mails accepted so far.</summary>
    public readonly List<MimeMessage> mails = new List<MimeMessage>();

    static Task Main() => new MailServer().Start(CancellationToken.None);

    public Task Start(CancellationToken cancel)
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
        File.WriteAllBytes(CertificatePath, certificate.Export(X509ContentType.Cert));
        var options = new SmtpServerOptionsBuilder().ServerName("localhost")
            .Endpoint(endpoint => endpoint.Endpoint(new IPEndPoint(IPAddress.Loopback, 587)).Certificate(certificate))
            .Build();
        var services = new ServiceProvider();
        services.Add(this);
        services.Add(new Listener());
        Console.WriteLine("Mail server listening on 127.0.0.1:587");
        return new SmtpServer.SmtpServer(options, services).StartAsync(cancel);
    }

    public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
    {
        var mail = await MimeMessage.LoadAsync(new MemoryStream(buffer.ToArray()), cancellationToken);
        lock (mails)
        {
            mails.Add(mail);
        }
        Console.WriteLine("From: " + mail.From);
        Console.WriteLine("To: " + mail.To);
        Console.WriteLine("Subject: " + mail.Subject);
        Console.WriteLine(mail.TextBody);
        return SmtpResponse.Ok;
    }

    class Listener : IEndpointListenerFactory, IEndpointListener
    {
        TcpListener listener;

        public IEndpointListener CreateListener(IEndpointDefinition endpoint)
        {
            listener = new TcpListener(endpoint.Endpoint);
            listener.Start();
            return this;
        }

        public async Task<ISecurableDuplexPipe> GetPipeAsync(ISessionContext context, CancellationToken cancellationToken)
        {
            var client = await listener.AcceptTcpClientAsync(cancellationToken);
            context.Properties[EndpointListener.LocalEndPointKey] = client.Client.LocalEndPoint;
            context.Properties[EndpointListener.RemoteEndPointKey] = client.Client.RemoteEndPoint;
            return new Connection(client.GetStream());
        }

        public void Dispose() => listener.Stop();
    }

    /// <summary>The session's pipe over the socket, then over TLS after STARTTLS.</summary>
    class Connection : ISecurableDuplexPipe
    {
        Stream stream;

        public Connection(Stream stream) => Open(stream);

        public PipeReader Input { get; private set; }
        public PipeWriter Output { get; private set; }
        public bool IsSecure => stream is SslStream;
        public SslProtocols SslProtocol => (stream as SslStream)?.SslProtocol ?? SslProtocols.None;

        void Open(Stream opened)
        {
            stream = opened;
            Input = PipeReader.Create(new Commands(opened), new StreamPipeReaderOptions(leaveOpen: true));
            Output = PipeWriter.Create(opened, new StreamPipeWriterOptions(leaveOpen: true));
        }

        public async Task UpgradeAsync(X509Certificate certificate, SslProtocols protocols, CancellationToken cancellationToken = default)
        {
            var tls = new SslStream(stream);
            await tls.AuthenticateAsServerAsync(new SslServerAuthenticationOptions { ServerCertificate = certificate, EnabledSslProtocols = protocols }, cancellationToken);
            Open(tls);
        }

        public void Dispose() => stream.Dispose();
    }

    /// <summary>Reads the client's lines, with '_' read as '-' in a MAIL or RCPT command.</summary>
    class Commands : Stream
    {
        readonly Stream inner;

        public Commands(Stream inner) => this.inner = inner;

        public override int Read(byte[] buffer, int offset, int count) => Relax(buffer.AsSpan(offset, inner.Read(buffer, offset, count)));

        public override async ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default)
        {
            int read = await inner.ReadAsync(buffer, cancellationToken);
            return Relax(buffer.Span.Slice(0, read));
        }

        static int Relax(Span<byte> read)
        {
            string start = System.Text.Encoding.ASCII.GetString(read.Slice(0, Math.Min(read.Length, 4))).ToUpperInvariant();
            if (start == "MAIL" || start == "RCPT")
            {
                for (int i = 0; i < read.Length && read[i] != '\n'; i++)
                {
                    read[i] = read[i] == '_' ? (byte)'-' : read[i];
                }
            }
            return read.Length;
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }
}
