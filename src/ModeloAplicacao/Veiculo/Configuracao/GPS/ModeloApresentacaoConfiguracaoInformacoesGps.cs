namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;

/// <summary>Informações do GPS: a tela lê o status do controlador e os sensores do modelo de aplicação.</summary>
public class ModeloApresentacaoConfiguracaoInformacoesGps : ModeloApresentacaoVeiculoGuia;
