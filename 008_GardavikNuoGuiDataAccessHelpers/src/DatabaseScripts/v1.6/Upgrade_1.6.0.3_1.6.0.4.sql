-- No schema change from 1.6.0.3 to 1.6.0.4.
SELECT COUNT(*) FROM Version;
