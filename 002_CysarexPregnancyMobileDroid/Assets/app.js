document.addEventListener('click', function (e) {
  var el = e.target.closest('[data-navigate],[data-call],[data-email],[data-save],a[href]');
  if (!el) return;
  var d = el.dataset, href = el.getAttribute('href') || '', action, data;
  if (d.navigate) { action = 'navigate'; data = d.navigate; }
  else if (d.call) { action = 'phone'; data = d.call; }
  else if (d.email) { action = 'email'; data = d.email; }
  else if (d.save !== undefined) { action = 'save'; data = d.save; }
  else if (href.indexOf('tel:') === 0) { action = 'phone'; data = href.substring(4); }
  else if (href.indexOf('mailto:') === 0) { action = 'email'; data = href.substring(7); }
  else { action = 'link'; data = href; }
  e.preventDefault();
  CSharp.HandleMessage(JSON.stringify({ action: action, data: data }));
});
